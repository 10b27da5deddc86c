/*
 * Holds a template's name, description and ordered list of search-text options, and reads or
 * writes that shape as indented JSON through Newtonsoft.Json.
 */
using System.Collections.Generic;
using System.IO;
using NDepend.Path;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Renlezo.ProjectCreator.WinForms {
    public class TemplateOption {
        public string Name { get; set; }
        public string TextToSearchFor { get; set; }
        
        /// <summary>
        /// Builds a new option with both strings copied over, so changing the copy's properties
        /// leaves the original unchanged.
        /// </summary>
        internal TemplateOption Clone() {
            return new TemplateOption() {
                Name = this.Name,
                TextToSearchFor = this.TextToSearchFor
            };
        }
    }
    public class TemplateDefinition {
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Starts as an empty list so a definition built in code has a list to add to before it is
        /// saved.
        /// </summary>
        public List<TemplateOption> Parameters { get; set; } = new List<TemplateOption>();
    }


    public static class TemplateDefinitionIO {
        public static TemplateDefinition LoadFromFile(IAbsoluteFilePath file) {
            // The path is turned into text by string interpolation, which uses its ToString form.
            var text = File.ReadAllText($"{file}");
            return JsonConvert.DeserializeObject<TemplateDefinition>(text);
        }

        internal static void SaveToFile(IAbsoluteFilePath filename, TemplateDefinition def) {
            var serialized = JsonConvert.SerializeObject(def, Formatting.Indented);
            File.WriteAllText($"{filename}", serialized);
        }
    }
}
