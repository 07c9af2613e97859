/*
 * Groups the library's shared enumerations as nested types inside one static class, so callers
 * refer to them as Enums.Status and so on. Members without an explicit number take the previous
 * value plus one, starting at 0. Inserting or reordering those members therefore shifts every
 * later number, while members with explicit numbers keep them regardless of order.
 */
using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Enums;

public static class Enums
{
    public enum AccessLevel
    {
        Public = 0,
        RegisteredSuppliers = 1
    }

    public enum Action
    {
        AddRoles,
        UpdateRoles,
        DeletRoles
    }

    /// <summary>
    /// Approved is 0, so a default value of this enum reads as Approved, not Pending.
    /// </summary>
    public enum AnswerApprovalStatusType
    {
        Approved,
        Rejected,
        Pending
    }

    /// <summary>
    /// None is 0, so an unset AuditType defaults to None.
    /// </summary>
    public enum AuditType
    {
        None,
        Create,
        Update,
        Delete
    }

    public enum ConsentCode
    {
        ChangeService
    }

    public enum CustomerUserGroup
    {
        /// <summary>
        /// Numbered 0 through 4 in declaration order.
        /// </summary>
        Supplier_Admin = 0,
        Supplier_Basic_User,
        Customer_Power_User,
        Customer_Admin,
        Customer_Basic_User,
    }

    public enum EmailTemplate
    {
        /// <summary>
        /// Values are explicit and leave gaps, so a new template needs its own unused number rather
        /// than the next position.
        /// </summary>
        RequestPesonalAccountDeleteInform = 4,
        CompanyProfileChange = 5,
        RequestCompanyDeleteInform = 8,
        ProfileAdminChange = 11,
        UserCreateInform = 13,
        CompanyCreate = 17,
        EmailUserCreateInformRegistration = 22,
        EmailCompanyCreateRegistration = 23,
        EmailUserCreateRegistrationPending = 24,
        EmailUserUpdateUserName = 25,
        ChangeUserName = 26,
        UserUpdate = 27,
        UserUpdateRoles = 28,
        AdminError = 29,
        UserChangeStatus = 30,
        CreateUserToHappyFox = 31,
        UserChangEmailTOHappyFox = 32,
        InviteSupplier = 33,
        ExpriringFilesNotification = 34
    }

    /// <summary>
    /// Announcements takes 0, so PrivacyPolicy through RegistryHelpText are one higher here than in
    /// TermType; convert between the two by name, not by numeric cast.
    /// </summary>
    public enum InfoNewsCategories
    {
        Announcements = 0,
        PrivacyPolicy,
        TermOfUse,
        InvitationTerms,
        ChangeService,
        RegistryMainPage,
        RegistryHelpText,
        SupplierRegistryInfoText
    }

    public enum IntegrationEvent
    {
        UserCreated = 0,
        UserUpdated = 1,
        UserDeleted = 2,
        OrganizationCreated = 3,
        OrganizationUpdated = 4,
        OrganizationDeleted = 5,
        UserFetched = 6,
        OrganizationFetch = 7,
        OrganizationCpvUpdated = 8,
        OrganizationHospitalUpdated = 9,
        OrganizationCpvDeleted = 10,
        OrganizationHospitalDeleted = 11,
        RolesUpdated = 12,
        UserUpdateLocale = 13
    }

    public enum InvitationStatus
    {
        Sent = 0,
        Pending = 1,
        Completed = 2,
        Failed = 3
    }

    public enum OrganizationSearchOption
    {
        None = 0,
        PartyId = 1,
        OrgId = 2,
        RegistrationNumber = 3,
        RegistrationFormId = 4
    }

    public enum PartyType
    {
        None = 0,
        PhysicalEntity = 1,
        LegalEntity = 2,
        Tradesman = 3,
        User = 4,
        JointVenture = 5
    }

    public enum QuestionnaireQuestionType
    {
        TextBox = 0,
        NumField,
        DropDown,
        DropDownMultiple,
        DownloadFile,
        UploadFile
    }

    public enum QuestionnaireRequirementsApproveType
    {
        /// <summary>
        /// Rejected is -1, below the 0 default, so an unset value reads as PendingApproval.
        /// </summary>
        Rejected = -1,
        PendingApproval = 0,
        Approved = 1
    }

    public enum RegistrationForm
    {
        None = 0,
        Portalone = 1,
        Veldabex = 2,
        Rae = 3,
        Raeaitiseis = 4,
        Paralies = 5,
        Aisa = 6,        
        CcmMigration = 7,
        /// <summary>
        /// Numbered 0 to 8; the last member's lowercase start is part of its name and therefore of
        /// its string form.
        /// </summary>
        portaloneJointVenture = 8
    }

    public enum RegistrationNumberType
    {
        VAT = 0,
        Other = 1
    }

    public enum ReplyStatusType
    {
        NotCompleted = 0,
        Completed,
        Approved,
        Rejected,
        TemporarySaved,
        NeedsApproval
    }

    public enum RequiredAction
    {
        VERIFY_EMAIL = 0,      // The user needs to verify the email address.
        UPDATE_PROFILE = 1,    // The user needs to update profile information.
        CONFIGURE_TOTP = 2,    // The user needs to configure TOTP.
        UPDATE_PASSWORD = 3,   // The user needs to update password.
        TERMS_AND_CONDITIONS = 4 // The user needs to agree to the terms and conditions
    }

    public enum ServiceAssociation
    {
        None = 0,
        Portal,
        Auctions,
        SourceOne,
        Aisa,
        Identity,
        Reporting,
        SOM,
        AuctionsConsole,
        HappyFox
    }
    public enum Services
    {
        /// <summary>
        /// The only member carries the value 4, so any other integer cast to this enum matches no
        /// name.
        /// </summary>
        sourceoneB1Service = 4
    }

    public enum SqlDateFormat
    {
        /// <summary>
        /// The format string is attached to the member as an attribute to be read by reflection; HH
        /// is the 24-hour clock and seconds carry no fraction.
        /// </summary>
        [AttributeStringValue("yyyy-MM-dd HH:mm:ss")]
        SqlDateFormat = 0,
    }

    public enum Status
    {
        /// <summary>
        /// Numbering starts at 1, so default(Status), which is 0, matches no named member.
        /// </summary>
        Active = 1,
        Inactive = 2,
        Pending = 3,
        Undefined = 4,
        RequestDelete = 5
    }

    public enum TermType
    {
        PrivacyPolicy = 0,
        TermOfUse,
        InvitationTerms,
        ChangeService,
        RegistryMainPage,
        RegistryHelpText
    }
}
