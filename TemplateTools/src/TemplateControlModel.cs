/*
 * Finds ${name} fields in a template string and fills them in with values looked up by name.
 * GetFields scans the text once, recording where each field starts and how long it is.
 * GetFieldDefinitions reduces that list to one definition per name, and Render reuses the same
 * scan to splice values in. A "${" with no closing brace stays plain text, while "${}" throws from
 * GetFields and from both methods that call it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TemplateTools
{
    public class TemplateHelper
    {
        /// <summary>
        /// Parses the template string getting a list of the field definition in the template.
        /// </summary>
        public static TemplateFieldDefinition[] GetFieldDefinitions(string template)
        {
            var fields = new Dictionary<string, TemplateFieldDefinition>();
            var templateFields = GetFields(template);

            foreach (var field in templateFields)
            {
                // The dictionary uses the default case-sensitive comparer, so "${a}" and "${A}"
                // are separate fields, and a repeated name keeps only its first definition.
                if (!fields.ContainsKey(field.FieldDefinition.Name))
                {
                    fields.Add(field.FieldDefinition.Name, field.FieldDefinition);
                }
            }

            return fields.Values.ToArray();
        }

        /// <summary>
        /// Gets the list of fields defined in a given template.
        /// </summary>
        public static TemplateField[] GetFields(string template)
        {
            var fields = new List<TemplateField>();

            for (var i = 0; i < template.Length; i++)
            {
                var c = template[i];

                // The bounds check keeps template[i + 1] in range when '$' is the last character.
                if (i < template.Length - 1 && c == '$' && template[i + 1] == '{')
                {
                    var startLocation = i;
                    i += 2;

                    var fieldDef = new StringBuilder();
                    // If no '}' follows, this loop runs to the end of the text without adding a
                    // field, so the outer loop ends too.
                    for (; i < template.Length; i++)
                    {
                        c = template[i];

                        if (c == '}')
                        {
                            var name = fieldDef.ToString();
                            if (string.IsNullOrEmpty(name)) throw new Exception("Invalid field name '" + name + "'");

                            // Length runs from '$' up to, but not including, '}': for "a${x}b" the
                            // field starts at 1 and '}' is at 4, so Length is 3.
                            var templateField = TemplateField.Parse(startLocation, i - startLocation, name);
                            fields.Add(templateField);

                            break;
                        }

                        fieldDef.Append(c);
                    }
                }
            }

            return fields.ToArray();
        }

        /// <summary>
        /// Renders the specified template.
        /// </summary>
        public static string Render(string template, Dictionary<string, string> fieldValues)
        {
            var fields = GetFields(template);
            // Fields are replaced from last to first, so a change in text length never shifts the
            // start of a field still waiting to be replaced.
            for (var fieldIndex = fields.Length - 1; fieldIndex >= 0; fieldIndex--)
            {
                var field = fields[fieldIndex];
                string fieldValue;
                
                // A field with no typed value renders as empty text.
                if (!fieldValues.TryGetValue(field.FieldDefinition.Name, out fieldValue))
                    fieldValue = "";

                template = field.Render(template, fieldValue);
            }

            //do escaping of { characters
            template = template.Replace("{{", "{");

            return template;
        }
    }

    public class TemplateFieldDefinition
    {
        public string Name { get; private set; }

        public static TemplateFieldDefinition Parse(string fieldDef)
        {
            return new TemplateFieldDefinition()
            {
                Name = fieldDef,
            };
        }
    }

    public class TemplateField
    {
        public TemplateFieldDefinition FieldDefinition { get; private set; }

        public int StartLocation { get; private set; }
        public int Length { get; private set; }

        public static TemplateField Parse(int startLocation, int length, string fieldDef)
        {
            return new TemplateField()
            {
                FieldDefinition = TemplateFieldDefinition.Parse(fieldDef),
                StartLocation = startLocation,
                Length = length
            };
        }

        public string Render(string template, string value)
        {
            var beforeField = template.Substring(0, this.StartLocation);
            // Adding 1 to Length also drops the closing '}': for "a${x}b" this keeps Substring(5),
            // "b", giving "a" + value + "b".
            var afterField = template.Substring(this.StartLocation + this.Length + 1);
            return beforeField + value + afterField;
        }
    }
}
