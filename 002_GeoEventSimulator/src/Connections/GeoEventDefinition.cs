/*
 * Describes an event definition as an ordered list of named, typed and tagged fields, and finds
 * which field holds an event's start time. ServerConnection.ImportFeatures walks these field
 * definitions in order to build each event line.
 */
using System;
namespace GeoEvent.Simulator.Connections {
    using System.Collections.Generic;

    public class GESFieldDefinition {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Cardinality { get; set; }
        public List<string> Tags { get; set; }
    }

    public class GeoEventDefinition {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Owner { get; set; }
        public List<GESFieldDefinition> FieldDefinitions { get; set; }
        /// <summary>
        /// Looks first for a field carrying a TIME_START tag (case ignored), then for the first
        /// field of type Date, else returns -1. Example: fields [Name, Updated (Date), Begin tagged
        /// "time_start"] give 2; without that tag they give 1.
        /// </summary>
        public int TimeStartFieldIndex {
            get {
                int fieldIndex = 0;
                foreach (GESFieldDefinition fieldDef in FieldDefinitions) {
                    foreach (string tag in fieldDef.Tags) {
                        if (tag.Equals("TIME_START", StringComparison.InvariantCultureIgnoreCase)) {
                            return fieldIndex;
                        }
                    }

                    fieldIndex++;
                }

                // Return the index of the first "DATE" field regardless 
                fieldIndex = 0;
                foreach (GESFieldDefinition fieldDef in FieldDefinitions) {
                    if (fieldDef.Type.Equals("Date", StringComparison.InvariantCultureIgnoreCase)) {
                        return fieldIndex;
                    }

                    fieldIndex++;
                }

                // Return -1 which means "none" 
                return -1;
            }
        }
    }

}
