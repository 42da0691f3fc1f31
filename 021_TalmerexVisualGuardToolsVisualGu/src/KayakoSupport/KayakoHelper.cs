/*
 * Connects the console to a help desk web service and gathers support data. InitializeKayakoApi
 * downloads an XML settings page, decrypts the secret key, fills the priority and ticket-type maps
 * and creates the shared client. CallOperation sends GET or POST requests through a
 * WebBrowserForm, each signed by GetRequestSignature with an HMAC-SHA256 over a fresh salt.
 * FindUser and GetRegisteredUser build on it to look a user up by email, while RegisterNewUser
 * goes through the client. All state is static and shared, so initialization has to succeed before
 * any signed call or client use. The class also writes machine details as text and saves a
 * primary-screen screenshot as an attachment.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talmerex.KayakoRestApi;
using Talmerex.KayakoRestApi.Core.Tickets;
using Talmerex.KayakoRestApi.Core.Users;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Installer;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport.ResourceFiles;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    /// <summary>
    /// Holds only static members, so every caller shares one set of keys, lookup maps and client.
    /// </summary>
    public class KayakoHelper
    {
        #region Kayako support variables
        /// <summary>
        /// The bytes of this string form the AES initialization vector in Decrypt and Encrypt; AES
        /// requires it to be 16 bytes, one block.
        /// </summary>
        private static String initVector = "<INIT_VECTOR_16>";
        /// <summary>
        /// Source of the AES key in Decrypt and Encrypt: PasswordDeriveBytes turns it, with no
        /// salt, into keysize / 8 bytes, so both methods derive the same key.
        /// </summary>
        private static String passPhrase = "<PASS_PHRASE>";
        // The help desk's address comes from the console's setting SupportServiceUrl.
        private static String SupportServiceUrl = System.Configuration.ConfigurationManager.AppSettings["SupportServiceUrl"] ?? "http://support.example/";
        /// <summary>
        /// Built once when the type loads, by plain concatenation, so the configured base address
        /// must end with a slash for the path to join correctly.
        /// </summary>
        private static String API_URL = SupportServiceUrl + "support/api/index.php";
        /// <summary>
        /// Created on first use and then reused; InitializeKayakoApi only asks it whether an
        /// internet connection exists before fetching settings.
        /// </summary>
        internal static PACSRuntime PacsRuntime
        {
            get
            {
                if (_pacsRuntime == null)
                {
                    _pacsRuntime = new PACSRuntime { ServiceUrl = SupportServiceUrl };
                }
                return _pacsRuntime;
            }
        }
        /// <summary>
        /// Key length in bits; Decrypt and Encrypt request keysize / 8 = 32 bytes from
        /// PasswordDeriveBytes, which selects AES-256.
        /// </summary>
        private const int keysize = 256;
        static PACSRuntime _pacsRuntime;
        /// <summary>
        /// Decrypted from the settings page by InitializeKayakoApi; GetEncodedSignature uses its
        /// UTF-8 bytes as the HMAC key, so signing before initialization throws.
        /// </summary>
        private static String SECRET_KEY {get;set;}
        /// <summary>
        /// Sent in plain form as the apikey parameter of every signed request and passed to the
        /// client.
        /// </summary>
        private static String API_KEY {get;set;}
        /// <summary>
        /// Overwritten by each CallOperation with the URL it requested; for GET that URL includes
        /// the salt and signature.
        /// </summary>
        internal static String TicketURL { get; set; }
        /// <summary>
        /// Set from the StatusId element of the settings page; stays 0 until initialization
        /// succeeds.
        /// </summary>
        internal static int TicketStatusId { get; set; }
        /// <summary>
        /// Set from the Department element of the settings page; stays 0 until initialization
        /// succeeds.
        /// </summary>
        internal static int DepartmentId { get; set; }
        /// <summary>
        /// Maps a priority name to its Id string as read from the settings page; replaced with a
        /// fresh empty map at the start of each initialization attempt that has a connection.
        /// </summary>
        static Dictionary<string, string> _lstPriorities = new Dictionary<string, string>();
        internal static Dictionary<string, string> lstPriorities 
        {
            get{
                return _lstPriorities;
            }
            set {
                _lstPriorities = value;
            }
           
        }
        /// <summary>
        /// Maps a ticket type name to its Id string, filled and reset the same way as the
        /// priorities.
        /// </summary>
        static Dictionary<string, string> _lstTicketTypes = new Dictionary<string, string>();
        internal static Dictionary<string, string> lstTicketTypes {
            get
            {
                return _lstTicketTypes;
            }
            set
            {
                _lstTicketTypes = value;
            }
        }
        /// <summary>
        /// Created only after the settings page has been read and parsed; while it is null,
        /// RegisterNewUser fails and reports false.
        /// </summary>
        internal static KayakoClient client;
        static Boolean isInitialized = false;
        
        #endregion

        #region Urls to get logs from Contact support

        /// <summary>
        /// Operation descriptor read by CallOperation: element 0 is the path placed after "e=",
        /// element 1 the verb, and "POST" selects a form post with the signature in the body.
        /// </summary>
        private static string[] _newTicketURL = { "/Base/UserSearch", "POST" };
        /// <summary>
        /// Prefix of the screenshot file names built in TakeScreenshot.
        /// </summary>
        private const string VGScreenshot = "VG_Screenshot";
        private static XmlDocument Doc {get;set;}
        #endregion

        #region Kayako Operations..

        /// <summary>
        /// Initialize APIKey and Ticket Status Id..
        /// </summary>
        internal static void InitializeKayakoApi()
        {
            // Any failure below, such as a missing element (indexing an empty node list gives
            // null, so InnerText throws) or a non-numeric id, is rethrown to the caller.
            try
            {
                // Without a connection the method returns before the maps, keys or client are
                // touched, so they keep whatever a previous call left.
                if(!PacsRuntime.HasInternetConnection())
                {
                    return;
                }

                string url = SupportServiceUrl + "support/VGSupportInfo.php";

                XmlDocument xDoc = new XmlDocument();
                Uri u = new Uri(url);
                WebBrowserForm wbf = new WebBrowserForm();

                // The maps are reset before the request, so if the page cannot be loaded or parsed
                // they stay empty rather than holding stale entries.
                lstPriorities = new Dictionary<string, string>();
                lstTicketTypes = new Dictionary<string, string>();
                
                // When BrowseAndWait reports failure within the timeout of 20 it is given, nothing
                // below runs and keys and client stay as they were.
                if (wbf.BrowseAndWait(u, 20))
                {
                    string result = wbf.GetText();
                    xDoc.LoadXml(result);
                    // The secret key arrives encrypted and goes through Decrypt, while the API key
                    // is taken as sent.
                    SECRET_KEY = Decrypt(xDoc.GetElementsByTagName("APIKeyEncrypted")[0].InnerText);
                    API_KEY = xDoc.GetElementsByTagName("APIKey")[0].InnerText;
                    // int.Parse throws on an empty or non-numeric value, which ends initialization
                    // through the rethrow below.
                    TicketStatusId = int.Parse(xDoc.GetElementsByTagName("StatusId")[0].InnerText);
                    DepartmentId = int.Parse(xDoc.GetElementsByTagName("Department")[0].InnerText);
                    // Each child of Support/Priorities supplies a Name and Id attribute; when a
                    // name repeats, the first Id is kept and later ones are ignored.
                    foreach (XmlElement item in xDoc.SelectSingleNode("Support/Priorities").ChildNodes)
                    {
                        string itemName = item.GetAttribute("Name");
                        string itemID = item.GetAttribute("Id");
                        if (!lstPriorities.ContainsKey(itemName))
                        {
                            lstPriorities.Add(itemName, itemID);
                        }
                    }

                    foreach (XmlElement item in xDoc.SelectSingleNode("Support/Types").ChildNodes)
                    {
                        string itemName = item.GetAttribute("Name");
                        string itemID = item.GetAttribute("Id");
                        if (!lstTicketTypes.ContainsKey(itemName))
                        {
                            lstTicketTypes.Add(itemName, itemID);
                        }
                    }
                    
                    // The client is created only after every element above has been read, using
                    // both keys and the API address.
                    client = new KayakoClient(API_KEY, SECRET_KEY, API_URL);
                    isInitialized = true;
                    Doc = xDoc;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Encrypt Salt with SECRETKEY
        /// </summary>
        /// <param name="Salt"></param>
        /// <returns>Encrypted Salt</returns>
        private static String GetEncodedSignature(String Salt)
        {
            try
            {
                var encoding = new System.Text.UTF8Encoding();
                // The UTF-8 bytes of SECRET_KEY are the HMAC key; a null key, as before
                // initialization, makes GetBytes throw.
                byte[] keyByte = encoding.GetBytes(SECRET_KEY);
                var hmacsha256 = new HMACSHA256(keyByte);
                byte[] messageBytes = encoding.GetBytes(Salt);
                // The 32-byte HMAC-SHA256 of the salt becomes 44 Base64 characters, then is
                // URL-encoded so '+', '/' and '=' survive as query or form values.
                return System.Web.HttpUtility.UrlEncode(
                Convert.ToBase64String(hmacsha256.ComputeHash(messageBytes)));
            }
            catch (Exception ex)
            {
                // Any failure shows the KayakoFIPSMessage resource text in an error box before
                // rethrowing, so callers still receive the exception.
                MessageBox.Show(KayakoSupportResources.KayakoFIPSMessage, string.Empty,  MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Get the signature for Kayako Operation..
        /// </summary>
        private static String GetRequestSignature()
        {
            // A new GUID per request serves as the salt, so no two requests carry the same
            // signature.
            string Salt = Guid.NewGuid().ToString();
            string Signature = GetEncodedSignature(Salt);
            // Returns a fragment starting with '&', ready to be appended after the e= parameter in
            // a URL or a form body.
            return "&apikey=" + API_KEY + "&salt=" + Salt + "&signature=" + Signature;
        }

        #endregion
        #region User Stuff

        /// <summary>
        /// Call Ticket Web API of Kayako and perform CRUD operations..
        /// </summary>
        /// <param name="OperationURL"></param>
        /// <param name="RequestParams"></param>
        /// <returns></returns>
        private static String CallOperation(string[] OperationURL, String RequestParams)
        {
            // For GET the signature goes into the query string; for POST the URL carries only the
            // operation and the signature travels in the body built below.
            string FullRequestURL = API_URL + "?e=" + OperationURL[0] + (OperationURL[1] == "GET" ? GetRequestSignature() : "");
            TicketURL = FullRequestURL;
            string result = "";

            if (OperationURL[1] == "POST")
            {
                // The form body repeats the operation and appends the caller's parameters, which
                // must already start with '&' and be URL-encoded, as FindUser does.
                string Requests = "e=" + OperationURL[0] + RequestParams + GetRequestSignature();
                byte[] data = System.Text.Encoding.UTF8.GetBytes(Requests);
                string headers = "Content-type: application/x-www-form-urlencoded\r\n" + "Accept: text/plain\r\n";

                using (WebBrowserForm wbf = new WebBrowserForm())
                {

                    if (wbf.PostAndWait(new Uri(FullRequestURL), data, headers, 20))
                    {
                        result = wbf.GetInnerText();
                        // The returned inner text is cleaned into parseable XML: "- " before tags
                        // is dropped and CDATA markers removed, keeping the text they wrapped as
                        // plain content.
                        result = result.Replace("- <", "<");
                        result = result.Replace("<![CDATA[", string.Empty).Replace("]]>", string.Empty);
                        result = result.Trim();
                    }
                }
            }
            else
            {
                using (WebBrowserForm wbf = new WebBrowserForm())
                {
                    if (wbf.BrowseAndWait(new Uri(FullRequestURL), 20))
                    {
                        result = wbf.GetText();
                    }
                }
            }
            // Stays empty when the request fails or times out; callers that parse it, like
            // GetRegisteredUser, then hit an XML exception.
            return result;
        }

        /// <summary>
        /// Search for Email ID in Kayako..
        /// </summary>
        /// <param name="email"></param>
        /// <returns>XML</returns>
        internal static String FindUser(String email)
        {
            // The email is URL-encoded before joining the form body; for example '+' becomes "%2b"
            // and '@' becomes "%40", so a plus sign is not read as a space.
            return CallOperation(_newTicketURL, "&query=" + System.Web.HttpUtility.UrlEncode(email));
        }

        /// <summary>
        /// Decrypt Kayako's API Key and Departments
        /// </summary>
        /// <param name="cipherText"></param>
        /// <returns></returns>
        internal static string Decrypt(string cipherText)
        {
            // Reverses Encrypt: Base64 text is decoded, decrypted with AES-CBC under the key
            // derived from passPhrase and the IV from initVector, and the bytes read are decoded
            // as UTF-8.
            var keySize = keysize;

            // Convert strings describing encrypted data into byte arrays.
            var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            // Throws FormatException when the text is not valid Base64.
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            var password = new PasswordDeriveBytes(passPhrase, null);
            // PasswordDeriveBytes with a null salt is deterministic, so the same passphrase yields
            // the same 32-byte key here as in Encrypt.
            var keyBytes = password.GetBytes(keySize / 8);

            var symmetricKey = new AesCryptoServiceProvider();
            symmetricKey.Mode = CipherMode.CBC;

            var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

            // The plaintext can be no longer than the ciphertext, because padding only adds bytes,
            // so this buffer is large enough; only the first decryptedByteCount bytes are decoded
            // below.
            var plainTextBytes = new byte[cipherTextBytes.Length];

            var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();

            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
        }

        /// <summary>
        /// Encrypt Kayako's API Key and Departments
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        private static string Encrypt(string plainText)
        {
            // convert strings into byte arrays
            // tip: specify encoding explicitly, don't rely on default value, 
            var initVectorBytes = Encoding.UTF8.GetBytes(initVector);
            // Produces what Decrypt accepts: UTF-8 text encrypted with AES-CBC under the default
            // PKCS7 padding, returned as Base64.
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            var password = new PasswordDeriveBytes(passPhrase, null);
            var keyBytes = password.GetBytes(keysize / 8);

            var symmetricKey = new AesCryptoServiceProvider();
            symmetricKey.Mode = CipherMode.CBC;

            var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

            var memoryStream = new System.IO.MemoryStream();
            var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // FlushFinalBlock writes the last padded block; without it the output would lack its
            // final block.
            cryptoStream.FlushFinalBlock();

            // The length is a multiple of 16: for example 10 plaintext bytes pad to one 16-byte
            // block, and 16 bytes pad to 32.
            var cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            return System.Convert.ToBase64String(cipherTextBytes);
        }

        /// <summary>
        /// Register New Kayako user
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static Boolean RegisterNewUser(KayakoUser user)
        {
            try
            {
                // Builds a request with exactly one email address and group id 12, enables the
                // account and asks the client to send a welcome message.
                UserRequest ur = new UserRequest();
                ur.FullName = user.FullName;
                ur.EmailAddresses = new String[1];
                ur.EmailAddresses[0] = user.EmailAddres;
                ur.GroupId = 12; //User Group
                Boolean isSendWelcome = true;
                ur.IsEnabled = true;


                // Returns true only when CreateUser does not throw; any exception, including a
                // null client before initialization, is traced and reported as false.
                client.Users.CreateUser(ur, user.Password, isSendWelcome);
                return true;
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return false;
            }
        }

        #endregion

        #region Get Registered User

        /// <summary>
        /// Searches for the Registered User. If Registered return User object otherwise returns null.
        /// </summary>
        /// <param name="emailaddress"></param>
        /// <returns>KayakoUser</returns>

        internal static KayakoUser GetRegisteredUser(String emailaddress)
        {
            // The user object is filled only from the first match in the search result; every
            // failure path returns null instead of it.
            KayakoUser user = new KayakoUser();
            try
            {
                // An empty or malformed response makes LoadXml throw, which the catch below turns
                // into null.
                string result = FindUser(emailaddress);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result);
                XmlNode node = doc.SelectSingleNode("users/user/id");
                if (node == null) return null; //If ID is not found, then User is not a registered user.. Hence return..


                //Get UserID
                user.UserID = GetXmlNodeValue(node);

                //Get User FullName
                XmlNode fullnamenode = doc.SelectSingleNode("users/user/fullname");
                // Missing fullname or email nodes become empty strings through GetXmlNodeValue
                // rather than throwing.
                user.FullName = GetXmlNodeValue(fullnamenode);

                //Get User EMailAddress
                XmlNode emailNode = doc.SelectSingleNode("users/user/email");
                user.EmailAddres = GetXmlNodeValue(emailNode);

                // The match must carry exactly the requested address, compared case-insensitively;
                // addresses differing only in letter case are accepted, any other result gives
                // null.
                if (user.EmailAddres.ToLower() != emailaddress.ToLower())
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return null;
            }
            return user;
        }
        #endregion

        /// <summary>
        /// Helper Function to trim the value of a XML node text and returns as string..
        /// </summary>
        /// <param name="node"></param>
        /// <returns>Node's Inner text</returns>
        private static string GetXmlNodeValue(XmlNode node)
        {
            // Removes CRLF pairs anywhere in the text, then trims outer whitespace; a null node
            // gives an empty string.
            string nodeResult = string.Empty;
            if (node == null) return nodeResult;
            nodeResult = node.InnerText.Replace("\r\n", "");
            nodeResult = nodeResult.Trim();
            return nodeResult;
        }

        /// <summary>
        /// Gets the operating system details.
        /// </summary>
        /// <returns></returns>
        internal static string GetOperatingSystemDetails()
        {
            // Builds a multi-line text report; an exception stops collection and returns the lines
            // already appended.
            StringBuilder OS = new StringBuilder();
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject modata in searcher.Get())
                {
                    // Queried through WMI; each operating system entry that has a caption adds one
                    // line.
                    if (modata["Caption"] != null)
                        OS.AppendFormat("Operating System : {0} \n", modata["Caption"].ToString());
                }
                if (Environment.Is64BitOperatingSystem)
                {
                    OS.Append("System Type : 64-bit \n");
                }
                else
                {
                    OS.Append("System Type : 32-bit \n");
                }
                OS.AppendFormat("Processor Count : {0} \n", Environment.ProcessorCount.ToString());
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                foreach (DriveInfo d in allDrives)
                {
                    try
                    {
                        // Free space is reported only for drives whose volume label is exactly
                        // "OS"; a drive whose label cannot be read, such as one that is not ready,
                        // throws and is skipped.
                        if (d.VolumeLabel == "OS")
                        {
                            // Free bytes are divided by 1024^3 and rounded to two places; for
                            // example 53687091200 bytes shows as 50 GB.
                            OS.AppendFormat("Available Size in Main Drive ({0}) : {1} GB\n", d.Name, Math.Round((Convert.ToDouble(d.AvailableFreeSpace) / (1024 * 1024 * 1024)), 2));
                        }
                    }
                    catch
                    {
                    }
                }

                searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_ComputerSystem");
                foreach (System.Management.ManagementObject itemOS in searcher.Get())
                {
                    double Physical_Memory = Convert.ToDouble(itemOS["TotalPhysicalMemory"]);
                    // Total physical memory in bytes over 1024^3 gives GB; 8589934592 bytes shows
                    // as 8.
                    OS.AppendFormat("Memory (RAM) : {0} GB usable \n", Math.Round(Physical_Memory / (1024 * 1024 * 1024), 2));

                    PerformanceCounter theMemCounter = new PerformanceCounter("Memory", "Available KBytes");
                    double megs = theMemCounter.NextValue();
                    // The counter reports available memory in kilobytes, so the total is turned
                    // into kilobytes before subtracting: 8388608 KB total minus 2097152 KB
                    // available leaves 6291456 KB, which divided by 1024^2 shows as 6 GB used.
                    double megsUsed = ((Physical_Memory / (1024)) - megs);
                    OS.AppendFormat("Used Memory (RAM) : {0} GB used \n", Math.Round(megsUsed / (1024 * 1024), 2));
                }
                // The version is the file version of the entry assembly, not of the assembly
                // containing this code.
                FileVersionInfo vginfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
                OS.AppendFormat("VG Version : {0} \n\n", vginfo.FileVersion);
                String AppEnv = String.Empty;
                // Process bitness can differ from the system type reported above, since a 32-bit
                // process can run on a 64-bit system.
                if (System.Environment.Is64BitProcess)
                {
                    AppEnv = " (64 bits)";
                }
                else
                {
                    AppEnv = " (32 bits)";
                }
                OS.AppendFormat("VG Running Environment : {0} \n\n", AppEnv);
            }
            catch
            {
            }
            return OS.ToString();
        }

        internal static AttachmentFileItem TakeScreenshot(Boolean isExceptionScreenshot_Automatic)
        {
            try
            {
            
            // The bitmap is sized to the primary screen and copying starts at the origin, so other
            // monitors are not captured.
            Bitmap bmpScreenshot = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            Size bmpSize = new Size(bmpScreenshot.Width, bmpScreenshot.Height);
            Graphics gfxScreenshot = Graphics.FromImage(bmpScreenshot);
                // Pending messages are processed and the main form is activated, with short
                // pauses, so the console comes forward and repaints before the pixels are copied.
                Application.DoEvents();
                Thread.Sleep(100);
            AppStartup.main.Activate();
            AppStartup.main.Select();
                Thread.Sleep(100);
                gfxScreenshot.CopyFromScreen(0, 0, 0, 0, bmpSize);

            Application.DoEvents();
            // The name is the prefix, an underscore and a month_day_year_hourminutesecond stamp on
            // a 12-hour clock.
            string fileName = string.Format("{0}_{1}.png", VGScreenshot, System.DateTime.Now.ToString("MM_dd_yy_hhmmss"));
            string Fullpath = "";
            string filePath = VGFileSystem.VGCommonScreenshotsPath;

            // The screenshots folder is created on demand before saving.
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            Fullpath = string.Format("{0}\\{1}", filePath, fileName);
            bmpScreenshot.Save(Fullpath);

            // The flag given by the caller is passed through unchanged to the attachment item.
            return new AttachmentFileItem( Fullpath, fileName, isExceptionScreenshot_Automatic);
        }
            catch(Exception scrEx)
            {
                // A failure shows the exception dialog modally and returns null, so callers must
                // handle a missing attachment.
                UnhandledExceptionForm excForm = new UnhandledExceptionForm(scrEx, true);
                excForm.MessageText = Environment.NewLine + scrEx.Message;
                excForm.ShowDialog();
                return null;

            }
        }
    }
}
