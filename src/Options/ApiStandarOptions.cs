/*
 * Settings classes for the API: a top-level options object holding plain strings plus nested
 * groups for colour, logo limits, API segment domains and localization change limits.
 */
namespace VeldaBex.Common.Utilities.Options;

public class ApiStandarOptions
{
    public string AuthoritiesBlobName { get; set; }
    public string AuthoritiesSettingsContainer { get; set; }
    public string AzureAppConfigurationConnectionString { get; set; }
    public string TemporaryOrganizationPrefix { get; set; }
    /// <summary>
    /// Nested groups are null until set, and every int below defaults to 0 when left unset.
    /// </summary>
    public CompanyAdminOptions CompanyAdmin { get; set; }
    public ColorOptions DefaultColor { get; set; }
    public LogoOptions Logo { get; set; }
    public ApiSegmentOptions ApiSegments { get; set; }
    public LocalizationsOptions Localizations { get; set; }
    public string AutoGenerateRegistrationPrefix { get; set; }
    public string UnknownVatCountryCode { get; set; }
    public string CustomerServicesEmail { get; set; }
    public string PortalOpsEmail { get; set; }
    public string SourceonePortalId { get; set; }
    public string InvitationLink { get; set; }
    public string Environment { get; set; }
    public string ServiceBusConnectionString { get; set; }
    public string QueueName { get; set; }
}

public class CompanyAdminOptions
{
}

public class ColorOptions
{
    public string Color { get; set; }
    public string BackGroundColor { get; set; }
}

public class LogoOptions
{
    public string RootDirectory { get; set; }
    public string SubDirectory { get; set; }
    public string DefaultOrganizationAvatarName { get; set; }
    /// <summary>
    /// These limits are plain numbers here; this class does not check or apply them.
    /// </summary>
    public int ValueLengthLimit { get; set; }
    public int MultipartBodyLengthLimit { get; set; }
    public int MaxHeight { get; set; }
    public int MaxWidth { get; set; }
    public string[] AllowedExtensions { get; set; }
}

public class LocalizationsOptions
{
    /// <summary>
    /// Three independent counts; nothing in this class ties them together or bounds them.
    /// </summary>
    public int MaxInserts { get; set; }
    public int MaxUpdates { get; set; }
    public int MaxDeletes { get; set; }
}

public class ApiSegmentOptions
{
    /// <summary>
    /// The domain parts are kept as two separate strings; this class does not join them.
    /// </summary>
    public string BaseDomain { get; set; }
    public string SubDomain { get; set; }
}
