using System.Collections.Generic;

namespace libAnalogway.parser
{
    /// <summary>
    /// A module's set of reply templates, each bound to the callback that handles it, and the
    /// function that asks the device for the module's state.
    /// </summary>
    public class CallbackRegister
    {
        public delegate void CallbackFunction(ResponseStruct resp);
        public delegate void RetrieveInfosFunction();

        internal class Template
        {
            public string Text;
            /// <summary>Also matches the paths below the template's own.</summary>
            public bool Below;
            public CallbackFunction Callback;
        }

        internal readonly List<Template> templates = new List<Template>();

        public string name = "";
        public RetrieveInfosFunction retrieveInfoFn;

        /// <summary>Binds the callback to the template added last.</summary>
        public CallbackFunction parserFn
        {
            set { templates[templates.Count - 1].Callback = value; }
        }

        /// <summary>A quoted path; each _?_VAL_!_ stands for one path segment. Paths below it match too.</summary>
        public void addParserTemplate(string template)
        {
            templates.Add(new Template { Text = template, Below = true });
        }

        /// <summary>As addParserTemplate, but only the template's own path matches.</summary>
        public void addParserTemplateNoRegister(string template)
        {
            templates.Add(new Template { Text = template, Below = false });
        }
    }
}
