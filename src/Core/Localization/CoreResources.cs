using System.Globalization;
using System.Resources;

namespace Welririx.Core.Localization
{
    /// <summary>The framework's messages, from CoreResources.resx beside this file.</summary>
    public static class CoreResources
    {
        public const string RES_Component_ErrorInvalidValue = "Component_ErrorInvalidValue";

        private static readonly ResourceManager Manager =
            new ResourceManager("Welririx.Core.Localization.CoreResources", typeof(CoreResources).Assembly);

        /// <summary>The message of key formatted with args; an unknown key gives the key itself.</summary>
        public static string Format(string key, params string[] args)
        {
            string text = Manager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
            return args == null || args.Length == 0 ? text : string.Format(text, args);
        }
    }
}
