/*
 * Wraps the Windows Installer library (msi.dll) through P/Invoke to install products and patches,
 * query product state and properties, and check patch registration. Public wrappers turn a Guid
 * into the braced upper-case text form, for example {0A1B...} from "B" format plus
 * ToUpperInvariant, before passing it to the native call. Fixed-size StringBuilder buffers receive
 * string results, with an int passed by ref that carries the buffer capacity in and the written
 * length back. Some wrappers return the raw MsiError, one throws on failure, and others ignore the
 * result entirely.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Brimeto.CheckForUpdates
{
    public static class MsiSdk
    {
        /// <summary>
        /// Bare library name, which the loader resolves to msi.dll; CharSet.Auto on each import
        /// selects the wide-character entry points on NT-based Windows.
        /// </summary>
        private const string MSI_LIB = "msi";

        /// <summary>
        /// pcchValue must hold the StringBuilder capacity on entry and receives the value length on
        /// return; a too-small buffer yields MoreData.
        /// </summary>
        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        public static extern MsiError MsiGetPatchInfoEx(
            string szPatchCode,
            string szProductCode,
            string szUserSid,
            MSIINSTALLCONTEXT dwContext,
            string szProperty,
            [Out] StringBuilder lpValue,
            ref int pcchValue);

        #region Constants

        /// <summary>
        /// Plain int copies of Win32 error codes that also appear in MsiError.
        /// </summary>
        internal const int ERROR_SUCCESS = 0;
        internal const int ERROR_INVALID_PARAMETER = 87;
        internal const int ERROR_MORE_DATA = 234;
        internal const int ERROR_NO_MORE_ITEMS = 259;
        internal const int ERROR_UNKNOWN_PRODUCT = 1605;

        internal const int ERROR_UNKNOWN_PROPERTY = 1608;
        internal const int ERROR_BAD_CONFIGURATION = 1610;

        #endregion

        /// <summary>
        /// Values are bit flags, so contexts can be OR-ed where the native API accepts a
        /// combination.
        /// </summary>
        public enum MSIINSTALLCONTEXT : uint
        {
            UserManaged = 1,
            UserUnmanaged = 2,
            Machine = 4
        }
        /// <summary>
        /// Values 0 to 5 are exclusive levels, while 32, 64, 128 and 256 are modifier flags meant
        /// to be OR-ed onto a level.
        /// </summary>
        public enum MsiInstallUILevel : uint
        {
            NoChange = 0,
            Default = 1,
            None = 2,
            Basic = 3,
            Reduced = 4,
            Full = 5,
            EndDialog = 128,
            ProgressOnly = 64,
            HideCancel = 32,
            SourceResOnly = 256
        }

        /// <summary>
        /// Returns the UI level that was in effect before the call.
        /// </summary>
        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        public static extern MsiInstallUILevel MsiSetInternalUI(
            MsiInstallUILevel level,
            ref IntPtr parentWindow);

        #region Enums

        public enum InstallState
        {
            INSTALLSTATE_NOTUSED = -7,  // Component disabled               
            INSTALLSTATE_BADCONFIG = -6,  // Configuration data corrupt      
            INSTALLSTATE_INCOMPLETE = -5,  // Installation suspended or in progress     
            INSTALLSTATE_SOURCEABSENT = -4, // Run from source, source is unavailable.     
            INSTALLSTATE_MOREDATA = -3,  // Buffer overflow          
            INSTALLSTATE_INVALIDARG = -2,  // Invalid function argument      
            INSTALLSTATE_UNKNOWN = -1,  // Unrecognized product or feature    
            INSTALLSTATE_BROKEN = 0, // Broken                   
            INSTALLSTATE_ADVERTISED = 1, // Advertised feature         
            /// <summary>
            /// Shares value 1 with INSTALLSTATE_ADVERTISED, so a returned 1 cannot be told apart by
            /// name and ToString may print either.
            /// </summary>
            INSTALLSTATE_REMOVED = 1, // Component being removed     
            INSTALLSTATE_ABSENT = 2,  // Uninstalled (or action state Absen     
            INSTALLSTATE_LOCAL = 3,  // Installed on local drive      
            INSTALLSTATE_SOURCE = 4,  // Run from source, CD or net     
            INSTALLSTATE_DEFAULT = 5,  // Use default, local or source     
        }

        /// <summary>
        /// Backed by uint so that E_Fail, an HRESULT above int.MaxValue, fits alongside the Win32
        /// error codes.
        /// </summary>
        public enum MsiError : uint
        {
            NoError = 0,
            /// <summary>
            /// Alias of NoError; both compare equal to a zero result.
            /// </summary>
            Success = 0,
            FileNotFound = 2,
            AccessDenied = 5,
            InvalidHandle = 6,
            NotEnoughMemory = 8,
            InvalidData = 13,
            OutOfMemory = 14,
            InvalidParameter = 87,
            OpenFailed = 110,
            DiskFull = 112,
            CallNotImplemented = 120,
            BadPathName = 161,
            NoData = 232,
            MoreData = 234,
            NoMoreItems = 259,
            Directory = 267,
            FileInvalid = 1006,
            AppHelpBlock = 1259,
            //Api error codes
            InstallServiceFailure = 1601,   //Unable to access Windows Installer service     
            InstallUserExit = 1602,
            InstallFailure = 1603,
            InstallSuspend = 1604,
            UnknownProduct = 1605,          //Product is not installed       
            UnknownFeature = 1606,          //Unknown feature       
            UnknownComponent = 1607,          //Unknown Component       
            UnknownProperty = 1608,          //Unknown property       
            InvalidHandleState = 1609,
            BadConfiguration = 1610,
            IndexAbsent = 1611,
            InstallSourceAbsent = 1612,
            InstallPackageVersion = 1613,
            ProductUninstalled = 1614,
            BadQuerySyntax = 1615,
            InvalidField = 1616,
            InstallAlreadyRunning = 1618,    //Another Install in process       
            InstallPackageOpenFailed = 1619,   //Invalid msi       
            InstallPackageInvalid = 1620,   //Invalid msi       
            InstallUIFailure = 1621,   //Internal error       
            InstallLogFailure = 1622,
            InstallLanguageUnsupported = 1623,
            InstallTransformFailure = 1624,    //Invalid Transform  
            InstallPackageRejected = 1625,

            FunctionNotCalled = 1626,
            FunctionFailed = 1627,
            InvalidTable = 1628,
            DatatypeMismatch = 1629,
            UnsupportedType = 1630,
            CreateFailed = 1631,
            InstallTempUnwritable = 1632, //Failure due to temp folder access write directory     
            InstallPlatformUnsupported = 1633,  //Platform not supported       
            InstallNotUsed = 1634,
            PatchPackageOpenFailed = 1635,
            PatchPackageInvalid = 1636,
            PatchPackageUnsupported = 1637,
            ProductVersion = 1638,
            InvalidCommandLine = 1639,
            InstallRemoteDisallowed = 1640,
            SuccessRebootInitiated = 1641,
            PatchTargetNotFound = 1642,
            InstallTransformRejected = 1643,
            InstallRemoteProhibited = 1644,
            UnknownPatch = 1647,
            PatchReomovalUnsupported = 1646,
            InvalidDataType = 1804,
            BadUserName = 2202,
            SucessRebootRequired = 3010,
            E_Fail = 2147500037
        }

        /// <summary>
        /// Index 0 asks for the first related product; the buffer must have room for a 38-character
        /// braced GUID plus terminator.
        /// </summary>
        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        public static extern MsiError MsiEnumRelatedProducts(string upgradeCode, uint reserved, uint index, StringBuilder product);
        #endregion
        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        private static extern MsiError MsiInstallProduct(String product, String commandLine);

        /// <summary>
        /// Returns the native result unchanged, including reboot codes such as
        /// SucessRebootRequired, so callers must treat more than Success as acceptable.
        /// </summary>
        public static MsiError InstallProduct(string product, string commandLine)
        {
            var result = MsiInstallProduct(product, commandLine);

            return result;
        }

        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        private static extern MsiError MsiApplyMultiplePatches(String patch, String productCode, String commandLine);

        /// <summary>
        /// The patch string is passed through as given, so it may carry several patch paths
        /// separated by semicolons.
        /// </summary>
        public static MsiError InstallPatch(string patch, Guid productCode, string commandLine)
        {
            var result = MsiApplyMultiplePatches(patch,
                productCode.ToString("B").ToUpperInvariant(),
                commandLine);
            return result;
        }

        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        public static extern MsiError MsiGetPatchInfo(string patch, string attribute, StringBuilder value, ref int valueSize);

        /// <summary>
        /// Reports true only when a local cached package for the patch on that product can be read;
        /// any error, including a value longer than 256 characters, gives false.
        /// </summary>
        public static bool IsPatchInstalled(Guid productCode, Guid patchCode)
        {
            // 256 characters is enough for a typical cache path; a longer one makes the call
            // return MoreData and the method report false.
            var pathBuf = new StringBuilder(256);

            var pathLen = pathBuf.Capacity;
            // A null user SID with the Machine context limits the lookup to per-machine
            // installations only.
            var result = MsiGetPatchInfoEx(
                patchCode.ToString("B").ToUpperInvariant(),
                productCode.ToString("B").ToUpperInvariant(),
                null,
                MSIINSTALLCONTEXT.Machine,
                "LocalPackage",
                pathBuf,
                ref pathLen);

            if (result == MsiError.Success)
                return true;

            return false;
        }

        /// <summary>
        /// Returns only the first related product. The call's result is not examined, so the caller
        /// receives whatever the buffer holds, which is an empty string if nothing was written.
        /// </summary>
        public static string QueryProductCodeForUpgradeCode(string upgradeCode)
        {
            // Sized 39 to hold a braced GUID (38 characters) plus the terminating null.
            var buf = new StringBuilder(39);
            uint reserved = 0;
            uint index = 0;
            MsiEnumRelatedProducts(upgradeCode, reserved, index, buf);
            return buf.ToString();
        }

        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        private static extern InstallState MsiQueryProductState(string szProduct);

        /// <summary>
        /// Unlike the MsiError wrappers this returns a state; an unrecognised product comes back as
        /// INSTALLSTATE_UNKNOWN rather than an error.
        /// </summary>
        public static InstallState QueryProductState(Guid productCode)
        {
            var result = MsiQueryProductState(productCode.ToString("B").ToUpperInvariant());
            return result;
        }

        [DllImport(MSI_LIB, CharSet = CharSet.Auto)]
        private static extern MsiError MsiGetProductInfo(string szProduct, string szProperty, [Out] StringBuilder lpValueBuf, ref int pcchValueBuf);

        /// <summary>
        /// Throws InvalidOperationException for any non-Success result, including MoreData when the
        /// property value exceeds 255 characters, so callers never get a partial string.
        /// </summary>
        public static string GetProductInfo(Guid productCode, string property)
        {
            var buf = new StringBuilder(256);
            var bufLen = buf.Capacity;
            var result = MsiGetProductInfo(productCode.ToString("B").ToUpperInvariant(), property, buf, ref bufLen);
            if (result != MsiError.Success)
                throw new System.InvalidOperationException(
                    string.Format("MsiGetProductInfo returned error {0} for product {1} property {2}", result, productCode, property));
            return buf.ToString();
        }

        public static string GetInstallLocation(Guid productCode)
        {
            // Throws through GetProductInfo when the product is unknown or the property is not set
            // for it.
            return GetProductInfo(productCode, "InstallLocation");
        }

        /// <summary>
        /// An empty VersionString gives Version 0.0. A value such as "2.80.0" parses to 2.80.0, and
        /// a malformed string throws from the Version constructor.
        /// </summary>
        public static System.Version GetVersion(Guid productCode)
        {
            var s = GetProductInfo(productCode, "VersionString");
            if (string.IsNullOrEmpty(s)) return new System.Version();
            return new System.Version(s);
        }
    }
}
