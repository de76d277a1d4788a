namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Page requested by the licence component through the OnValidateSubDRARINIXLicense callback
    /// (pVars[0]). Each value is the index of the DRARINIXLicenseWizard tab that
    /// DRARINIXLicenseEntry opens for it; pages that share a tab with another name take values
    /// after the last tab (50 and up).
    /// </summary>
    public enum LICENSEWIZARDTABNAME
    {
        ProductRegistration = 0,
        ConfirmLicenseInstallation = 1,
        LicenseRenew = 2,
        InvalidRegID = 3,
        InvalidRegIDTroubleShooting1 = 4,
        InvalidRegIDTroubleShooting2 = 5,
        RequestCompletedForAdditionalInfo = 6,
        LicenseMove = 7,
        LicenseMoveCase1_InvalidRegID = 8,
        LicenseMoveCase1_ForgotRegID = 9,
        LicenseMoveCase2 = 10,
        LicenseMoveCase3 = 11,
        ConfirmRequestForLicenseMove = 12,
        NewOrExistingUser = 13,
        QuoteAndContact = 14,
        RequestForQuote = 15,
        RequestCompletedForPricingQuote = 16,
        ProductInfoRequest = 17,
        ExistingCustomer = 18,
        LicenseMoveCase1 = 19,
        SubscriptionNotFound = 20,
        SubscriptionReleased = 21,
        SubscriptionActiveLicenseIssue = 22,
        InterimLicenseExpired = 23,
        InterimLicenseExpiredMail = 24,
        RequestCompletedForPaymentDetails = 25,
        InterimProductRegistration = 26,
        ActiveSubscriptionLicense = 27,
        ReleaseRequestInfo = 28,
        ReleaseConfirmation = 29,
        SubscriptionLicenseExpired = 30,
        SubRenewalRequestCompleted = 31,
        TamperKeySupportRequest = 33,
        ActiveDemoLicense = 34,
        ActiveInterimLicense = 35,
        ConnectionFailure = 36,
        EmailInformation = 37,
        LicenseNotification = 38,
        NotifyError = 39,
        DemoLicenseExpired = 40,
        SubscriptionActive = 42,
        TempEMailInformation = 43,
        TimeTamperedPage = 46,
        TamperKeyFixed = 47,
        RequestCompletedForTroubleShoot = 48,
        ActiveLicense = 50,
        PostDatedRegID = 51,
        ConfirmInformRequest = 52,
        ExistingCustomerOtherIssues = 53,
        NewUser = 54,
        SubscriptionRenewalRequest = 55
    }

    /// <summary>
    /// Operation of DRARINIXLicenseEntry.DRARINIXSubLicenseCheck (the option passed to
    /// DRARINIXLicenseCheck.AuthenticateLicense).
    /// </summary>
    public enum CCELICENSEOPTIONS
    {
        OnLicenseNotification = 4,
        OnLicenseMove = 5,
        OnLicenseInfo = 6,
        OnTranslation = 7
    }
}
