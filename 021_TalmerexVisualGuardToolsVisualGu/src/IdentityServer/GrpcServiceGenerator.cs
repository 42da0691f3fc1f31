/*
 * A Windows Forms tool that reflects over fixed VisualGuard types and writes generated C# or proto
 * source text into richTextBox1 to be copied out. Each generator collects the public instance
 * methods of its type plus those of each interface the type reports, then builds one text block
 * per method in a StringBuilder and replaces the whole text box content at the end. The buttons
 * each call one generator with a null argument, and GetType rewrites reflection full names of
 * one-argument generic types into C# generic syntax. The Find button searches that output text and
 * keeps its next start offset in oldindex between clicks.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CraftSystem;
using Talmerex.VisualGuard.Security.IdentityServer;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    public partial class GrpcServiceGenerator : Form
    {
        /// <summary>
        /// Start offset for the next Find search; it begins at 0 and is moved on or reset by
        /// btnFind_Click.
        /// </summary>
        int oldindex;
        public GrpcServiceGenerator()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes proto rpc lines for IVGPrivateWebServiceV2023 into the text box.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            GenerateCode_GrpcProtoFile(null);
        }

        /// <summary>
        /// Writes client wrapper methods that forward to _client for each VGICraftConnection
        /// method.
        /// </summary>
        private void btnGenerateVGGrpcConnectionCode_Click(object sender, EventArgs e)
        {
            GenerateCode_GrpcConnectionClient(null);
        }

        /// <summary>
        /// Writes server-side gRPC override methods for each VGICraftConnection method.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            GenerateCode_GrpcService(null);
        }
        private void AnonymousMethods()
        {

        }
        /// <summary>
        /// Turns a reflection full name into C# generic syntax when it contains "`1[[", which is
        /// the form reflection uses for a generic type with one type argument; any other name is
        /// returned unchanged. Example: "System.Collections.Generic.List`1[[System.String,
        /// mscorlib, ...]]" becomes "System.Collections.Generic.List&lt;System.String&gt;".
        /// </summary>
        private string GetType(string str)
        {
            string strResult = str;

            // Only the one-argument marker is tested, so names such as "System.String" or
            // "System.Int32[]" fall through as they are.
            if(str.Contains("`1[["))
            {
                string tempResult = string.Empty;
                //upper class
                var pocIndex = str.IndexOf("`1[[");
                // Everything before the backtick is the outer type name, e.g.
                // "System.Collections.Generic.List".
                tempResult = str.Substring(0, pocIndex);
                //get type
                var pocIndex1 = str.LastIndexOf("[[")+2;
                // The type argument runs from just after the last "[[" up to the first comma,
                // which drops the assembly-qualified part such as ", mscorlib, Version=...".
                var pocIndex2 = str.IndexOf(",", pocIndex1);
                var secIndex = str.Substring(pocIndex1, pocIndex2 - pocIndex1);
                //merge
                strResult = $"{tempResult}<{secIndex}>";
            }

            return strResult;
        }
        /// <summary>
        /// Emits one "public override Task&lt;VGPrivateServiceResponse&gt;
        /// Name(VGPrivateServiceRequest request, ServerCallContext context)" per method, whose body
        /// forwards to requestPipe.Runtime.CraftSystem through CallFunction when the method returns
        /// a value and through CallAction when it returns void.
        /// </summary>
        public void GenerateCode_GrpcService(System.Type targetType)
        {
            Type type = typeof(VGICraftConnection);
            // GetMethods returns the methods of the type itself; the loop below adds the methods
            // of every interface it reports, and Contains skips any MethodInfo already in the
            // list.
            List<System.Reflection.MethodInfo> lstMethods = new List<System.Reflection.MethodInfo>(type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance));
            foreach (var typeInterface in type.GetInterfaces())
            {
                foreach (var method in typeInterface.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance))
                {
                    if (!lstMethods.Contains(method))
                    {
                        lstMethods.Add(method);
                    }
                }
            }
            StringBuilder sb = new StringBuilder();
            foreach (var item in lstMethods)
            {
                // Shows a blocking "Hit" message box for any method whose name contains this text;
                // generation for that method continues only after it is dismissed.
                if (item.Name.Contains("DeleteDistributedTransientData"))
                {
                    System.Windows.Forms.MessageBox.Show("Hit");
                }
                sb.AppendLine(string.Format("public override Task<VGPrivateServiceResponse> {0} (VGPrivateServiceRequest request, ServerCallContext context) ", item.Name));
                sb.AppendLine("{");
                sb.AppendLine("VGPrivateServiceResponse response = new VGPrivateServiceResponse();");
                sb.AppendLine("IRequestPipe requestPipe = GetRequestPipe(context);");
                // Void methods are detected by comparing the return type's full name with
                // "System.Void".
                if (item.ReturnType.FullName != "System.Void")
                {
                    var returnType = GetType(item.ReturnType.FullName);
                    var parameters = item.GetParameters();

                    StringBuilder sbParameters = new StringBuilder();
                    int iCounter = 0;
                    // iCounter is always i + 1, so the test below adds a comma after every
                    // parameter except the last; with three parameters, commas follow the first
                    // and the second.
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        iCounter = iCounter + 1;
                        var test = GetType(parameters[i].ParameterType.FullName);
                        sbParameters.Append(test);
                        if (iCounter <= parameters.Length - 1)
                        {
                            sbParameters.Append(",");
                        }
                    }
                    string strMethod = string.Empty;

                    if (parameters.Length != 0)
                    {
                        sbParameters.Append(",");
                    }
                    // The return type goes last in the type-argument list, after the parameter
                    // types. Example: int Foo(string a, bool b) gives
                    // "CallFunction<System.String,System.Boolean,System.Int32>(requestPipe.Runtime.CraftSystem.Foo,
                    // request)".
                    sbParameters.Append(returnType);
                    strMethod = "CallFunction";

                    // With no parameters the list holds only the return type and no request is
                    // passed, e.g.
                    // "CallFunction<System.Int32>(requestPipe.Runtime.CraftSystem.Foo)".
                    if (parameters.Length != 0)
                    {
                        sb.AppendLine(string.Format("var bytes = {2}<{1}>(requestPipe.Runtime.CraftSystem.{0}, request);", item.Name, sbParameters.ToString(), strMethod));
                    }
                    else
                    {
                        sb.AppendLine(string.Format("var bytes = {2}<{1}>(requestPipe.Runtime.CraftSystem.{0});", item.Name, sbParameters.ToString(), strMethod));
                    }

                    // The generated call is expected to yield a byte array, which is copied into
                    // the response's protobuf ByteString.
                    sb.AppendLine("response.Bytes = ByteString.CopyFrom(bytes);");
                }
                else
                {
                    var parameters = item.GetParameters();
                    StringBuilder sbParameters = new StringBuilder();
                    int iCounter = 0;
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        iCounter = iCounter + 1;
                        var test = GetType(parameters[i].ParameterType.FullName);
                        sbParameters.Append(test);
                        if (iCounter <= parameters.Length - 1)
                        {
                            sbParameters.Append(",");
                        }
                    }

                    // For void methods the type-argument list holds only the parameter types, with
                    // no return type appended.
                    string strMethod = "CallAction";
                    if (parameters.Length != 0)
                    {
                        sb.AppendLine(string.Format("{2}<{1}>(requestPipe.Runtime.CraftSystem.{0}, request);", item.Name, sbParameters.ToString(), strMethod));
                    }
                    else
                    {
                        // With no parameters the call is written without a type-argument list.
                        sb.AppendLine(string.Format("{1}(requestPipe.Runtime.CraftSystem.{0});", item.Name, strMethod));
                    }
                    // Void methods send back an empty payload, so every response still carries a
                    // Bytes value.
                    sb.AppendLine("response.Bytes = ByteString.Empty;");
                }


                sb.AppendLine("return Task.FromResult(response);");
                sb.AppendLine("}");
                sb.AppendLine();
            }

            // Replaces any earlier output rather than appending to it.
            richTextBox1.Text = sb.ToString();
        }
        /// <summary>
        /// Emits a public wrapper per VGICraftConnection method with the same name, parameter types
        /// and parameter names, whose body forwards to the matching _client member through
        /// CallFunction or CallAction along with the method's own name.
        /// </summary>
        public void GenerateCode_GrpcConnectionClient(System.Type targetType)
        {
            Type type = typeof(VGICraftConnection);
            List<System.Reflection.MethodInfo> lstMethods = new List<System.Reflection.MethodInfo>(type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance));
            foreach (var typeInterface in type.GetInterfaces())
            {
                foreach (var method in typeInterface.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance))
                {
                    if (!lstMethods.Contains(method))
                    {
                        lstMethods.Add(method);
                    }
                }
            }
            StringBuilder sb = new StringBuilder();

            foreach (var item in lstMethods)
            {
                if (item.ReturnType.FullName != "System.Void")
                {
                    var returnType = GetType(item.ReturnType.FullName);
                    var parameters = item.GetParameters();
                    StringBuilder sbParameters = new StringBuilder();
                    StringBuilder sbParametersWithType = new StringBuilder();
                    StringBuilder sbParameterNames = new StringBuilder();

                    int iCounter = 0;
                    // Without parameters the generated body passes only the delegate and
                    // currentMethod.Name, with no argument-name list.
                    if (parameters.Length == 0)//no parameter function
                    {
                        sb.AppendLine(string.Format("public {0} {1}({2})", returnType, item.Name, sbParametersWithType.ToString()));
                        sb.AppendLine("{");
                        sb.AppendLine("var currentMethod = MethodBase.GetCurrentMethod();");
                        sb.AppendLine(string.Format("return CallFunction<{2}>(_client.{1}, currentMethod.Name);", sbParameters.ToString(), item.Name, returnType));
                        sb.AppendLine("}");
                    }
                    else
                    {
                        // Builds three parallel comma-separated lists: bare types for the type
                        // arguments, "type name" pairs for the signature, and bare names for the
                        // call. Example: int Foo(string a, bool b) gives the signature "public
                        // System.Int32 Foo(System.String a,System.Boolean b)".
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            iCounter = iCounter + 1;
                            var test = GetType(parameters[i].ParameterType.FullName);

                            sbParameters.Append(test);
                            sbParametersWithType.Append(test);
                            sbParametersWithType.Append(string.Format(" {0}", parameters[i].Name));
                            sbParameterNames.Append(parameters[i].Name);

                            if (iCounter <= parameters.Length - 1)
                            {
                                sbParameters.Append(",");
                                sbParametersWithType.Append(",");
                                sbParameterNames.Append(",");
                            }
                        }

                        if (parameters.Length != 0)
                        {
                            sbParameters.Append(",");
                        }
                        // As in the server generator, the return type closes the type-argument
                        // list, e.g. "CallFunction<System.String,System.Boolean,System.Int32>".
                        sbParameters.Append(returnType);

                        sb.AppendLine(string.Format("public {0} {1}({2})", returnType, item.Name, sbParametersWithType.ToString()));
                        sb.AppendLine("{");
                        // The generated body collects parameter names at run time through
                        // MethodBase.GetCurrentMethod(), so the names passed to CallFunction
                        // follow the wrapper's own signature.
                        sb.AppendLine("List<string> lstArgumentNames = new List<string>();");
                        sb.AppendLine("var currentMethod = MethodBase.GetCurrentMethod();");
                        sb.AppendLine("foreach (var arg in currentMethod.GetParameters())");
                        sb.AppendLine("{");
                        sb.AppendLine("lstArgumentNames.Add(arg.Name);");
                        sb.AppendLine("}");

                        // The argument values are passed after lstArgumentNames in declaration
                        // order, e.g. "..., lstArgumentNames, a,b);".
                        sb.AppendLine(string.Format("return CallFunction<{0}>(_client.{1}, currentMethod.Name, lstArgumentNames, {2});", sbParameters.ToString(), item.Name, sbParameterNames.ToString()));
                        sb.AppendLine("}");
                    }
                }
                else
                {

                    var parameters = item.GetParameters();
                    StringBuilder sbParameters = new StringBuilder();
                    StringBuilder sbParametersWithType = new StringBuilder();
                    StringBuilder sbParameterNames = new StringBuilder();

                    int iCounter = 0;
                    if (parameters.Length == 0)
                    {
                        sb.AppendLine(string.Format("public {0} {1}({2})", "void", item.Name, sbParametersWithType.ToString()));
                        sb.AppendLine("{");
                        sb.AppendLine("var currentMethod = MethodBase.GetCurrentMethod();");
                        // Void methods without parameters call CallAction with no type arguments
                        // and nothing returned.
                        sb.AppendLine(string.Format("CallAction(_client.{1}, currentMethod.Name);", sbParameters.ToString(), item.Name));
                        sb.AppendLine("}");
                    }
                    else
                    {
                        // Same three-list build as above, but the type-argument list gets no
                        // return type, since the method returns void.
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            iCounter = iCounter + 1;
                            var test = GetType(parameters[i].ParameterType.FullName);
                            sbParameters.Append(test);
                            sbParametersWithType.Append(test);
                            sbParametersWithType.Append(string.Format(" {0}", parameters[i].Name));
                            sbParameterNames.Append(parameters[i].Name);
                            if (iCounter <= parameters.Length - 1)
                            {
                                sbParameters.Append(",");
                                sbParametersWithType.Append(",");
                                sbParameterNames.Append(",");
                            }
                        }

                        sb.AppendLine(string.Format("public {0} {1}({2})", "void", item.Name, sbParametersWithType.ToString()));
                        sb.AppendLine("{");
                        sb.AppendLine("List<string> lstArgumentNames = new List<string>();");
                        sb.AppendLine("var currentMethod = MethodBase.GetCurrentMethod();");
                        sb.AppendLine("foreach (var arg in currentMethod.GetParameters())");
                        sb.AppendLine("{");
                        sb.AppendLine("lstArgumentNames.Add(arg.Name);");
                        sb.AppendLine("}");

                        sb.AppendLine(string.Format("CallAction<{0}>(_client.{1}, currentMethod.Name, lstArgumentNames, {2});", sbParameters.ToString(), item.Name, sbParameterNames.ToString()));

                        sb.AppendLine("}");
                    }
                }
            }
            richTextBox1.Text = sb.ToString();
        }
        /// <summary>
        /// Writes one proto rpc line per method of IVGPrivateWebServiceV2023, each taking
        /// VGPrivateServiceRequest and returning VGPrivateServiceResponse whatever the C# signature
        /// is.
        /// </summary>
        public void GenerateCode_GrpcProtoFile(System.Type targetType)
        {
            //this method gets the interface
            Type type = typeof(IVGPrivateWebServiceV2023);
            List<System.Reflection.MethodInfo> lstMethods = new List<System.Reflection.MethodInfo>(type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance));
            foreach (var typeInterface in type.GetInterfaces())
            {
                foreach (var method in typeInterface.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance))
                {
                    if (!lstMethods.Contains(method))
                    {
                        lstMethods.Add(method);
                    }
                }
            }
            StringBuilder sb = new StringBuilder();
            int iCounter = 0;
            foreach (System.Reflection.MethodInfo method in lstMethods)
            {
                // Only the method name comes from reflection; parameters and return types are not
                // reflected in the proto line.
                sb.AppendLine(string.Format("rpc {0} ({1}) returns ({2});", method.Name, "VGPrivateServiceRequest", "VGPrivateServiceResponse"));
                iCounter = iCounter + 1;

                // Each MethodInfo is also written to the console output.
                System.Console.WriteLine(method);
            }
            // The count line is placed in the same text as the rpc lines, so it sits at the end of
            // the generated output.
            sb.AppendLine("Total Methods:" + iCounter.ToString());
            richTextBox1.Text = sb.ToString();
        }
        /// <summary>
        /// Writes stub overrides for IVGIdentityServerPrivateService whose bodies return null; the
        /// doubled braces in the format string come out as literal braces.
        /// </summary>
        public void GenerateCode_GrpcProtoFile2(System.Type targetType)
        {
            //this method gets the interface
            Type type = typeof(IVGIdentityServerPrivateService);
            List<System.Reflection.MethodInfo> lstMethods = new List<System.Reflection.MethodInfo>(type.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance));
            foreach (var typeInterface in type.GetInterfaces())
            {
                foreach (var method in typeInterface.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Instance))
                {
                    if (!lstMethods.Contains(method))
                    {
                        lstMethods.Add(method);
                    }
                }
            }
            StringBuilder sb = new StringBuilder();
            foreach (System.Reflection.MethodInfo method in lstMethods)
            {
                sb.AppendLine(string.Format("public override Task<VGPrivateServiceResponse> {0} (VGPrivateServiceRequest request, ServerCallContext context) {{ return null; }}", method.Name));
            }
            richTextBox1.Text = sb.ToString();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Searches from oldindex, so repeated clicks step through successive matches.
            int index = richTextBox1.Find(txtFind.Text, oldindex, RichTextBoxFinds.None);
            // A match before the start offset, or no match (-1), resets the start to 0.
            if (index >= oldindex)
            {
                // Starting the next search one past this match stops the same match from being
                // found again.
                oldindex = index + 1;
            }
            else
            {
                oldindex = 0;
            }
            // The control takes focus so the selection below is shown, since a RichTextBox hides
            // its selection by default when it lacks focus.
            richTextBox1.Focus();

            if (index >= 0)
            {
                // Highlights 10 characters from the match whatever the length of the search text.
                richTextBox1.Select(index, 10);
            }
        }
    }
}
