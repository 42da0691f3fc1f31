/*
 * Acts as a file-based request bridge: it reads an IN_-prefixed file of key=value lines named on
 * the command line, routes its "function" value to VisualGuard runtime calls through VGPBHelper,
 * and writes a reply to a matching OUT_ file in the same directory. A successful reply starts with
 * "status=ok" and "msgerror=<end>" lines, and handlers append their results after them. Any
 * exception during dispatch replaces the whole reply with "status=ko" and the exception message.
 * Input errors end the process with exit codes 32, 31, 29 or 30, and no reply file is written for
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talmerex.VisualGuard.Security.PowerBuilder;
using System.Threading;
using Talmerex.VisualGuard.Security.Exceptions;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security;
using System.Diagnostics;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.VGPBClient
{
    class Program
    {
        static void Main(string[] args)
        {
            // A missing argument exits with code 32, after the message has stayed on screen for
            // two seconds.
            if (args.Length == 0)
            {
                Console.WriteLine("Do you find any entry file !!");
                Thread.Sleep(2000);
                Environment.Exit(32);
            }
            string inFile = args[0];
            if (!File.Exists(inFile))
            {
                Console.WriteLine("The entry file don't exist " + inFile + "!! ");
                Thread.Sleep(2000);
                Environment.Exit(31);
            }
            string fileName = Path.GetFileName(inFile);
            if (fileName.StartsWith("IN_") == false)
            {
                Console.WriteLine("The file don't start by IN_");
                Thread.Sleep(2000);
                Environment.Exit(29);
            }

            // Substring(3) drops the "IN_" prefix, so IN_abc.txt is answered in OUT_abc.txt.
            string outFilename = "OUT_" + fileName.Substring(3);

            // We put response in the same directory
            string outFile = Path.Combine(Path.GetDirectoryName(inFile), outFilename);
            // Must be delete before appeal file
            if (File.Exists(outFile))
            {
                File.Delete(outFile);
            }
            List<string> listRawDatas = new List<string>(File.ReadAllLines(inFile));

            VGPBReaderParam paramReader = new VGPBReaderParam();

            foreach (string line in listRawDatas)
            {
                // An empty line is skipped even though its index is -1. A non-empty line without
                // '=' ends the process with code 30 and writes no reply.
                var index = line.IndexOf('=');
                if (!string.IsNullOrEmpty(line))
                {
                    if (index == -1)
                        Environment.Exit(30);
                    // Only the first '=' splits the line, so "message=a=b" gives the key "message"
                    // and the value "a=b".
                    var key = line.Substring(0, index);
                    var value = line.Substring(index + 1);
                    paramReader.SetParam(key, value);
                }
            }
            string sResponseResult = "status=ok" + Environment.NewLine + "msgerror=<end>" + Environment.NewLine;
            try
            {
                // Upper-casing makes the match case-insensitive. An unknown function falls to
                // default and returns only the ok prefix.
                string sActionOrFunction = paramReader.GetParam("function").ToUpperInvariant();

                VGSecurityRuntime runtime = VGSecurityManager.Runtime;
                switch (sActionOrFunction)
                {
                    case "/VG/PB/GETSECURITYV5":
                        VGAuthenticationState state = null;
                        sResponseResult += VGPBHelper.Authorization(runtime, paramReader, out state);
                        break;
                    case "/VG/PB/ISONLINE":
                        sResponseResult += VGPBHelper.IsOnline(runtime, paramReader).ToString();
                        break;
                    // Nothing is appended, so a refresh that does not throw replies with just the
                    // ok prefix.
                    case "/TOKEN/REFRESHTOKEN":
                        VGPBHelper.RefreshToken(runtime, paramReader);
                        break;
                    case "/SECURITY/WRITELOG":
                        // Authentication runs before any parameter is read. If it throws, the
                        // catch below turns the failure into a ko reply.
                        VGPBHelper.Authentication(runtime, paramReader);
                        string sEventId = paramReader.GetParam("eventId");
                        int eventId = 0;
                        try
                        {
                            // short.Parse rejects values outside -32768..32767 with the INT
                            // message, even though the result is held in an int.
                            eventId = short.Parse(sEventId);
                        }
                        catch
                        {
                            throw new Exception("Your eventId parameter isn't number (INT)");
                        }

                        string sSeverity = paramReader.GetParam("severity");
                        try
                        {
                            // This parse only checks that the severity is numeric and discards the
                            // value, so names such as "Error" are rejected here before Enum.Parse
                            // sees them.
                            short.Parse(sSeverity);
                        }
                        catch
                        {
                            throw new Exception("Your severity parameter isn't number (INT)");
                        }
                        string title = paramReader.GetParam("title");
                        if (title == null)
                            throw new Exception("no found title parameter in data Post");
                        string message = paramReader.GetParam("message");
                        if (message == null)
                            throw new Exception("no found message parameter in data Post");

                        // we create log
                        TraceEventType tet =
                            TraceEventType.Information;
                        try
                        {
                            // Enum.Parse maps a numeric string to the enum value, so "2" becomes
                            // TraceEventType.Error.
                            tet = (TraceEventType)Enum.Parse(typeof(TraceEventType), sSeverity);
                        }
                        catch
                        {
                            string s = "";
                            string sep = "";
                            // Builds the accepted list in the form "Critical=1,Error=2,..." for
                            // the error message.
                            foreach (TraceEventType t in Enum.GetValues(typeof(TraceEventType)))
                            {
                                s += sep + t.ToString() + "=" + ((int)t).ToString();
                                sep = ",";
                            }
                            throw new Exception(string.Format("Severity arguments is not correct ->{0}", s));
                        }
                        VGLogEntry entry = new VGLogEntry((int)eventId, title, message, tet);
                        runtime.WriteLog(entry);
                        break;
                    case "/SECURITY/USER/CHANGEPASSWORD":
                        VGPBHelper.Authentication(runtime, paramReader);
                        string userid = paramReader.GetParam("UserId");
                        string oldPwd = paramReader.GetParam("OldPassword");
                        string newPwd = paramReader.GetParam("NewPassword");

                        VGMembershipUser user = runtime.Membership.GetUserById(userid);
                        // The new password is passed twice, as both the new value and its
                        // confirmation.
                        VGPasswordModificationState result = runtime.Membership.ChangePassword(user, oldPwd, newPwd, newPwd);
                        // A failed change is reported as a ko reply by throwing into the catch,
                        // with the status name as the message.
                        if (result.IsFailed)
                            throw new InvalidOperationException(result.Status.ToString());
                        else
                            sResponseResult += result.Status.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Never raise this exception in PowerBuilder
                VGTrace.TraceException(ex);
                Console.Write(string.Format("Message: {0} \r\n Strack: {1}", ex.Message, ex.StackTrace));
                // Unlike the ok reply, no line break follows the message before "<end>".
                sResponseResult = "status=ko" + Environment.NewLine + "msgerror=" + ex.Message + "<end>";
            }
            // The reply is written as UTF-16 (Encoding.Unicode) for every request that gets past
            // input validation.
            File.WriteAllText(outFile, sResponseResult, System.Text.Encoding.Unicode);
            // filenotdelete=1 keeps the IN_ file by returning before the deletion below.
            if (paramReader.HasParam("filenotdelete") && paramReader.GetParam("filenotdelete").Trim() == "1")
                return;
            // We'll delete entry file IN_xxxxxxxxx.txt
            try
            {
                if (File.Exists(inFile))
                {
                    // A failed delete is only printed, because the reply has already been written.
                    File.Delete(inFile);
                }
            }
            catch (Exception e)
            {
                // We don't raise exceptin because PowerBuilder don't know us
                Console.WriteLine(e.Message);
            }
        }
    }
}
