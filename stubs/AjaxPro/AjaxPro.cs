// Stand-in for the third-party library AjaxPro (Ajax.NET Professional), written for this project:
// only the members the site uses, with its own code.
//
// Utility.RegisterTypeForAjax(typeof(X)) writes a <script> into the page that defines a JavaScript
// object named like the type (its full name), with one function per [AjaxMethod] method:
//     X.Method(arg1, arg2, callback[, context])   -> async; callback(res) with res.value / res.error
//     var res = X.Method(arg1, arg2);              -> synchronous
// Each call POSTs the arguments as a JSON object (by parameter name) to
// ~/ajaxpro/<TypeFullName>,<AssemblyName>.ashx with the method name in the X-AjaxPro-Method header.
// AjaxHandlerFactory (Web.config: <add verb="*" path="ajaxpro/*.ashx" type="AjaxPro.AjaxHandlerFactory, AjaxPro"/>)
// calls the method by reflection and answers {"value":...,"error":null}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using System.Web.UI;

namespace AjaxPro
{
    /// <summary>Marks a method that the page's client script may call.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class AjaxMethodAttribute : Attribute
    {
        /// <summary>
        /// This stub's attribute has only a parameterless constructor; AjaxPro's
        /// AjaxMethodAttribute can also be given an HttpSessionStateRequirement.
        /// </summary>
        public AjaxMethodAttribute()
        {
        }
    }

    public static class Utility
    {
        internal const string MethodHeader = "X-AjaxPro-Method";

        // Types registered by pages, by "<FullName>,<AssemblyName>".
        private static readonly Dictionary<string, Type> registered = new Dictionary<string, Type>();

        private const string CoreScript =
            "var AjaxPro=window.AjaxPro||{};" +
            "AjaxPro.invoke=function(url,method,args,callback,context){" +
            "var x=new XMLHttpRequest(),async=typeof callback=='function';" +
            "x.open('POST',url,async);" +
            "x.setRequestHeader('Content-Type','application/json; charset=utf-8');" +
            "x.setRequestHeader('" + MethodHeader + "',method);" +
            "var done=function(){var r;try{r=JSON.parse(x.responseText);}catch(e){r={value:null,error:{Message:x.responseText}};}" +
            "r.request=x;r.context=context;return r;};" +
            "if(async){x.onreadystatechange=function(){if(x.readyState==4){callback(done());}};x.send(JSON.stringify(args));return null;}" +
            "x.send(JSON.stringify(args));return done();};" +
            "AjaxPro.ns=function(n){var o=window,p=n.split('.');for(var i=0;i<p.length-1;i++){o=o[p[i]]=o[p[i]]||{};}return o;};";

        public static void RegisterTypeForAjax(Type type)
        {
            RegisterTypeForAjax(type, HttpContext.Current == null ? null : HttpContext.Current.Handler as Page);
        }

        public static void RegisterTypeForAjax(Type type, Page page)
        {
            string key = Key(type);
            lock (registered)
            {
                registered[key] = type;
            }
            if (page == null)
                return;
            page.ClientScript.RegisterClientScriptBlock(typeof(Utility), "AjaxPro.core", CoreScript, true);
            page.ClientScript.RegisterClientScriptBlock(typeof(Utility), "AjaxPro." + key, TypeScript(type, key), true);
        }

        internal static string Key(Type type)
        {
            return type.FullName + "," + type.Assembly.GetName().Name;
        }

        internal static Type FindType(string key)
        {
            lock (registered)
            {
                Type type;
                if (registered.TryGetValue(key, out type))
                    return type;
            }
            int comma = key.LastIndexOf(',');
            if (comma < 0)
                return null;
            string typeName = key.Substring(0, comma), assemblyName = key.Substring(comma + 1);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetName().Name == assemblyName)
                    return assembly.GetType(typeName, false);
            }
            return null;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (type == null || string.IsNullOrEmpty(name))
                return null;
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
            {
                if (method.Name == name && method.IsDefined(typeof(AjaxMethodAttribute), true))
                    return method;
            }
            return null;
        }

        private static string TypeScript(Type type, string key)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string name = type.FullName.Replace('+', '.');
            string url = VirtualPathUtility.ToAbsolute("~/ajaxpro/" + HttpUtility.UrlPathEncode(key) + ".ashx");
            StringBuilder sb = new StringBuilder();
            sb.Append("AjaxPro.ns(").Append(json.Serialize(name)).Append(")[");
            sb.Append(json.Serialize(name.Substring(name.LastIndexOf('.') + 1))).Append("]");
            sb.Append("={url:").Append(json.Serialize(url));
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
            {
                if (!method.IsDefined(typeof(AjaxMethodAttribute), true))
                    continue;
                List<string> names = new List<string>();
                foreach (ParameterInfo p in method.GetParameters())
                    names.Add(p.Name);
                sb.Append(",").Append(method.Name).Append(":function(");
                foreach (string n in names)
                    sb.Append(n).Append(",");
                sb.Append("callback,context){return AjaxPro.invoke(this.url,").Append(json.Serialize(method.Name)).Append(",{");
                for (int i = 0; i < names.Count; i++)
                    sb.Append(i > 0 ? "," : "").Append(json.Serialize(names[i])).Append(":").Append(names[i]);
                sb.Append("},callback,context);}");
            }
            sb.Append("};");
            return sb.ToString();
        }
    }

    /// <summary>Answers the calls of the client script under ajaxpro/*.ashx.</summary>
    public class AjaxHandlerFactory : IHttpHandlerFactory
    {
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            return new AjaxHandler();
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }
    }

    /// <summary>Calls one [AjaxMethod] method and writes its result as JSON.</summary>
    public class AjaxHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// Every call gets read-write session state here, because this handler always carries
        /// IRequiresSessionState. In AjaxPro a method gets the session only when its AjaxMethod
        /// attribute asks for it.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            object value = null, error = null;
            string file = Path.GetFileName(context.Request.FilePath);
            string key = HttpUtility.UrlDecode(file.EndsWith(".ashx", StringComparison.OrdinalIgnoreCase) ? file.Substring(0, file.Length - 5) : file);
            Type type = Utility.FindType(key);
            MethodInfo method = Utility.FindMethod(type, context.Request.Headers[Utility.MethodHeader]);
            if (method == null)
            {
                context.Response.StatusCode = 404;
                error = new { Message = "method not found", Type = "System.MissingMethodException" };
            }
            else
            {
                try
                {
                    string body;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    IDictionary<string, object> args = string.IsNullOrEmpty(body) ? null : json.DeserializeObject(body) as IDictionary<string, object>;
                    ParameterInfo[] parameters = method.GetParameters();
                    object[] values = new object[parameters.Length];
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        object arg;
                        Type t = parameters[i].ParameterType;
                        if (args != null && args.TryGetValue(parameters[i].Name, out arg) && arg != null)
                            values[i] = json.ConvertToType(arg, t);
                        else
                            values[i] = t.IsValueType ? Activator.CreateInstance(t) : null;
                    }
                    object target = method.IsStatic ? null : Activator.CreateInstance(type);
                    Page page = target as Page;
                    if (page != null)
                        SetPageContext(page, context);
                    value = method.Invoke(target, values);
                }
                catch (Exception ex)
                {
                    Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    error = new { Message = inner.Message, Type = inner.GetType().FullName };
                }
            }
            context.Response.Clear();
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(json.Serialize(new Dictionary<string, object> { { "value", value }, { "error", error } }));
        }

        // A page built outside the page pipeline has no Request/Response/Session; give it this
        // request's (SetIntrinsics in .NET, SetContext in Mono).
        private static void SetPageContext(Page page, HttpContext context)
        {
            foreach (string name in new[] { "SetIntrinsics", "SetContext" })
            {
                MethodInfo m = typeof(Page).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(HttpContext) }, null);
                if (m != null)
                {
                    m.Invoke(page, new object[] { context });
                    return;
                }
            }
        }
    }
}
