/*
 * Localized strings for the forms. The texts come from resource files, by name and by language
 * culture: LiteralLocalize.resx holds control captions, MessageLocalize.resx holds messages.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace CuttingLinkLocalizer
{
    /// <summary>
    /// Looks up localized strings by key.
    /// </summary>
    public abstract class AbStrLocalizer
    {
        /// <summary>
        /// Returns the text for the key in the current UI culture.
        /// </summary>
        public abstract string getString(string key);

        /// <summary>
        /// Puts every key with its text into the dictionary, replacing existing entries.
        /// </summary>
        public abstract void getAllString(Dictionary<string, string> dic);
    }

    /// <summary>
    /// Localizer backed by an embedded resource table.
    /// </summary>
    public class ResourceStrLocalizer : AbStrLocalizer
    {
        private readonly ResourceManager resourceManager;

        /// <summary>
        /// Creates the localizer for the resource table with the given base name.
        /// </summary>
        public ResourceStrLocalizer(string baseName)
        {
            this.resourceManager = new ResourceManager(baseName, typeof(Localize).Assembly);
        }

        /// <summary>
        /// Returns the text for the key in the current UI culture, or null if the key is unknown.
        /// </summary>
        public override string getString(string key)
        {
            return this.resourceManager.GetString(key, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Puts every key of the neutral table with its localized text into the dictionary.
        /// </summary>
        public override void getAllString(Dictionary<string, string> dic)
        {
            ResourceSet set = this.resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (DictionaryEntry entry in set)
            {
                string key = (string)entry.Key;
                dic[key] = this.getString(key);
            }
        }
    }

    /// <summary>
    /// The localizers used by the forms.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// Captions of windows, menus, columns, labels and buttons.
        /// </summary>
        public static readonly AbStrLocalizer LiteralLocalize = new ResourceStrLocalizer("CuttingLink.Localizer.LiteralLocalize");

        /// <summary>
        /// Message box texts and captions, and busy window texts.
        /// </summary>
        public static readonly AbStrLocalizer MessageLocalize = new ResourceStrLocalizer("CuttingLink.Localizer.MessageLocalize");
    }
}
