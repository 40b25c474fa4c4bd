/*
 * Calls a SOAP web service with no compiled-in reference. InvokeWebService downloads the WSDL and
 * turns it into proxy source through CodeDOM. It compiles that source into an in-memory assembly
 * and calls the named method on a new proxy instance. Nothing is cached, so every call repeats the
 * download and the compile.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Web.Services.Discovery;
using System.Web.Services.Description;
using System.CodeDom.Compiler;
using System.CodeDom;
using Microsoft.CSharp;
using System.ComponentModel;

namespace Sky.UpdateService.Util
{
    /// <summary>
    /// 按 WSDL 动态调用 Web 服务：读取 url?WSDL，生成并在内存中编译代理类，再调用其方法。
    /// </summary>
    public class WebServiceGet
    {
        public static object InvokeWebService(string url, string methodname, object[] args)
        {
            ServiceDescription description;
            using (System.Net.WebClient client = new System.Net.WebClient())
            using (Stream stream = client.OpenRead(url + "?WSDL"))
            {
                description = ServiceDescription.Read(stream);
            }
            ServiceDescriptionImporter importer = new ServiceDescriptionImporter();
            importer.ProtocolName = "Soap";
            // Empty app-setting arguments make the generated proxy use the service address written
            // in the WSDL.
            importer.AddServiceDescription(description, "", "");
            CodeNamespace codeNamespace = new CodeNamespace("Sky.UpdateService.Util.Dynamic");
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            importer.Import(codeNamespace, unit);

            CompilerParameters parameters = new CompilerParameters();
            parameters.GenerateExecutable = false;
            parameters.GenerateInMemory = true;
            // These references cover the types the generated proxy code uses; without them the
            // compile fails.
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Xml.dll");
            parameters.ReferencedAssemblies.Add("System.Web.Services.dll");
            parameters.ReferencedAssemblies.Add("System.Data.dll");
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromDom(parameters, unit);
            // All compiler messages are joined, one per line, into the thrown exception's message.
            if (results.Errors.HasErrors)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CompilerError error in results.Errors)
                {
                    sb.AppendLine(error.ToString());
                }
                throw new Exception(sb.ToString());
            }

            // Only the first service in the WSDL is used; the lookup ignores case and throws if
            // the type is missing.
            Type proxyType = results.CompiledAssembly.GetType(codeNamespace.Name + "." + description.Services[0].Name, true, true);
            object proxy = Activator.CreateInstance(proxyType);
            // GetMethod returns null for an unknown name and throws on overloads; args bind by
            // position and the method's return value is passed back.
            return proxyType.GetMethod(methodname).Invoke(proxy, args);
        }
    }
}
