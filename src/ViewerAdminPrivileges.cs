/*
 * Single-bit administrative flags within bits 0 to 22 of a long; test one with (mask & (long)flag)
 * != 0.
 */
using System.Runtime.Serialization;

namespace VELTATIA.TRS.Viewer.UserManagement.Entity
{
    [DataContract]
    public enum ViewerAdminPrivileges : long
    {
        [EnumMember]
        Login = 0x1,

        [EnumMember]
        ManageRepository = 0x2,

        [EnumMember]
        ConfigSubtype = 0x4,

        [EnumMember]
        ClassifyDossier = 0x8,

        [EnumMember]
        SetCorrespondence = 0x10,

        /// <summary>
        /// Shares 0x20 with ISIAdminPrivileges.CommentConfiguration, so which flag a set bit means
        /// depends on the enum its mask belongs to.
        /// </summary>
        [EnumMember]
        ViewCachingLog = 0x20,

        [EnumMember]
        ViewAuditTrail = 0x40,

        [EnumMember]
        DownloadFiles = 0x80,

        [EnumMember]
        CachingJobExportAndDelete = 0x200,

        [EnumMember]
        PublicSearchCriteria = 0x400,

        [EnumMember]
        ManualCache = 0x800,

        [EnumMember]
        ValidateDossier = 0x1000,

        [EnumMember]
        UseVlm = 0x2000,

        [EnumMember]
        ManualDiscovery = 0x4000,

        /// <summary>
        /// ExportTOC holds bit 8, between DownloadFiles (bit 7) and CachingJobExportAndDelete (bit
        /// 9), though it is declared later.
        /// </summary>
        [EnumMember]
        ExportTOC = 0x100,

        [EnumMember]
        SharingDossier = 0x8000,

        [EnumMember]
        EditWorkflow = 0x20000,

        /// <summary>
        /// Shares 0x40000 with ISIAdminPrivileges.RFM.
        /// </summary>
        [EnumMember]
        ReviewWorkflow = 0x40000,

        [EnumMember]
        eStar = 0x80000,

        [EnumMember]
        eCopy = 0x100000,

        [EnumMember]
        ESGNextGen = 0x200000,

        [EnumMember]
        DossierManagement = 0x400000,
    }
}
