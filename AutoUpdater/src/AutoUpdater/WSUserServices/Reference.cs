/*
 * Enums for web service payloads. XmlType maps each one to a schema type, so XmlSerializer reads
 * and writes the values by member name. Two services each define an AccountProcessStatus type in
 * their own namespace, so two matching enums carry them separately.
 */
using System.Xml.Serialization;

namespace AutoUpdater.WSUserServices
{
	/// <summary>
	/// The XML text is the member name, so renaming a member breaks exchange with the service. The
	/// integer values run from 0 to 6 in declaration order.
	/// </summary>
	[XmlType(Namespace = "http://ums.example/UMS/UserService")]
	public enum AccountProcessStatus
	{
		Pending,
		Completed,
		Locked,
		Canceled,
		TransferPending,
		Failed,
		UploadCompleted
	}

	/// <summary>
	/// Has the same members as AccountProcessStatus. TypeName gives it that schema name, while its
	/// own namespace keeps it distinct, so both types can live in one assembly.
	/// </summary>
	[XmlType(TypeName = "AccountProcessStatus", Namespace = "http://ums.example/UMS/InfiniScaleUserService")]
	public enum AccountProcessStatus1
	{
		Pending,
		Completed,
		Locked,
		Canceled,
		TransferPending,
		Failed,
		UploadCompleted
	}

	/// <summary>
	/// Result codes for service calls. Success is 0 and Failure is 1, and each later member is one
	/// higher, following declaration order.
	/// </summary>
	[XmlType(Namespace = "http://ums.example/UMS/UserService")]
	public enum ReturnCode
	{
		Success,
		Failure,
		InvalidInputParameters,
		InvalidSoapCredentials,
		LicenseKeyIsEmpty,
		NoTrialBackupPlanFound,
		UnableToCheckIsTrialBackupPlan,
		UnableToGetBackupPlanByPaymentPlanID,
		GetBackupPlanByPaymentPlanIDFailed,
		UnableToGetClientByClientID,
		GetClientByClientIDFailed,
		GetBackupPlansFailed,
		UnableToGetBackupPlans,
		UnableToCheckIsInfiniScaleUserNameFound,
		UserNameAlreadyTaken,
		GeneralError,
		BackupServerIDNotFound,
		UnableToGetBackupServerID,
		UnableToCreateAccount,
		CreateAccountFailed,
		UnableToGetEntityID,
		SendMailFailed,
		UnableToGetProviderTypeID,
		UnableToGetCurrentBillerEntityID,
		AddUserBackupPlanFailed,
		UnableToAddUserBackupPlan,
		UnableToAddUserAccount,
		AddUserCustomerTypeFailed,
		UnableToAddUserCustomerType,
		AddUserProviderFailed,
		UnableToAddUserProvider,
		AddUserBillerFailed,
		UnableToAddUserBiller,
		UserDetailsAdded,
		UnableAssignNewUserValues,
		UnabletoAddUserBackupPlanDetails,
		UMSInfiniScaleUserNotFound,
		UMSBackupUserNotFound,
		UMSInvalidPassword,
		UnableToGetOriginalPaymentPlanID,
		UnabletoGetUpgradeBackupPlanByPaymentPlanID,
		UMSAlreadyCanceled,
		UnabletoGetUserAccountProcessStatus,
		UnableToGetMerchantAccountIDByCurrencyCode,
		UnableToGetCurrentUserBackupPlanByUserName,
		UnableToGetProRatedUpgradeCharge,
		/// <summary>
		/// The upgrade responses form one run, from UMSUpgradeResponseSuccess to
		/// UMSUpgradeResponseUndefinedError, so a success value also appears in the middle of the
		/// list and not only as Success.
		/// </summary>
		UMSUpgradeResponseSuccess,
		UMSUpgradeResponseUserNameNotFound,
		UMSUpgradeResponseUserProcessStatusPending,
		UMSUpgradeResponseServerNotFound,
		UMSUpgradeResponseServerIsNotActive,
		UMSUpgradeResponseServerIsActiveButInsufficientSpace,
		UMSUpgradeResponseServerIsActiveButAlreadyFull,
		UMSUpgradeResponseUndefinedError,
		UnableToGetbackupServerByUserName,
		UnableToAddEventLog,
		UnableToGetAdministratorEmail,
		UnableToSendUpgradeEventLogMail,
		UMSUserBackupPlanInsertFailed,
		UMSUserBackupPlanUpdateFailed,
		UMSUserCustomerTypeUpdateFailed,
		UMSUserUpgradeFailure,
		UMSUserProfileNotModified,
		UMSTransferPending,
		UMSUserAccountCancelled,
		UMSUserAccountNotCancelled,
		UnableToGetOriginalBackupPlanByPaymentPlanID,
		UnableToGetAccountLimitForCustomerTypeCode,
		AccountLimitReachedForLicenseKey,
		UnableToAddUserProductTypeCode,
		UnableToValidateLicenseKeyIntegration,
		UnableToGetUserFirstNameAndEmailID,
		UnabletoGetCustomerTypeCode
	}
}
