namespace AttributesEditor
{
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the strings in Resource1.resx.
    /// </summary>
    internal static class Resource1
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AttributesEditor.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>Japanese texts, ';'-separated, in the order SetTexts reads them.</summary>
        internal static string str_Ja { get { return ResourceManager.GetString("str_Ja"); } }

        /// <summary>English texts, ';'-separated, in the order SetTexts reads them.</summary>
        internal static string str_En { get { return ResourceManager.GetString("str_En"); } }

        /// <summary>Snapshot titles and messages in Japanese.</summary>
        internal static string export_ja { get { return ResourceManager.GetString("export_ja"); } }

        /// <summary>Snapshot titles and messages in English.</summary>
        internal static string export_en { get { return ResourceManager.GetString("export_en"); } }

        internal static string fontName_Ja { get { return ResourceManager.GetString("fontName_Ja"); } }

        internal static string fontName_En { get { return ResourceManager.GetString("fontName_En"); } }

        internal static string fontSize_Ja { get { return ResourceManager.GetString("fontSize_Ja"); } }

        internal static string fontSize_En { get { return ResourceManager.GetString("fontSize_En"); } }
    }
}
