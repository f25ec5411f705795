/*
 * Turns polymorphic JSON objects into concrete schema classes. DiscriminatorConverter<T> loads the
 * object, reads its type string, maps it through Key to a factory, creates that instance and lets
 * the serializer fill it from the same JSON. LayoutConfigBaseConverter and LayoutItemBaseConverter
 * supply only a name for error messages and their variant tables. The item converter also
 * overrides Key to combine type with widgetType. Writing goes through the serializer's normal
 * handling of each concrete class, since CanWrite is false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Reads a polymorphic object into the concrete class that its <c>type</c> discriminator names;
    /// the serializer populates the other fields. Writing is left to the classes' attributes.
    /// </summary>
    public abstract class DiscriminatorConverter<T> : JsonConverter<T> where T : class
    {
        /// <summary>
        /// Label used in both error messages, e.g. "Unknown LayoutItem variant: input/slider".
        /// </summary>
        private readonly string name;
        /// <summary>
        /// Factories rather than instances, so each read gets a fresh object to populate.
        /// </summary>
        private readonly Dictionary<string, Func<T>> variants;

        protected DiscriminatorConverter(string name, Dictionary<string, Func<T>> variants)
        {
            this.name = name;
            this.variants = variants;
        }

        /// <summary>
        /// False makes Newtonsoft write values with its default handling of the concrete class, so
        /// WriteJson is not called when serializing.
        /// </summary>
        public override bool CanWrite => false;

        /// <summary>
        /// The key of <paramref name="obj"/> among the variants, given its non-empty <c>type</c>
        /// </summary>
        protected virtual string Key(JObject obj, string type) => type;

        public override T? ReadJson(JsonReader reader, Type objectType, T? existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A JSON null reads as a null value rather than as a missing-discriminator error.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var obj = JObject.Load(reader);
            // A missing type property, a JSON null type and an empty string all end up in the same
            // exception below.
            var type = obj["type"]?.Value<string>();
            if (string.IsNullOrEmpty(type))
            {
                throw new JsonSerializationException($"{name} discriminator 'type' is missing or empty. JSON: {obj}");
            }
            // Key is only ever called with a non-empty type, which overrides may rely on.
            var key = Key(obj, type!);
            if (!variants.TryGetValue(key, out var create))
            {
                throw new JsonSerializationException($"Unknown {name} variant: {key}. JSON: {obj}");
            }
            var instance = create();
            // Populate fills the instance already created instead of deserializing T again, which
            // would send the object straight back into this converter.
            serializer.Populate(obj.CreateReader(), instance);
            return instance;
        }

        public override void WriteJson(JsonWriter writer, T? value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Reads a layout configuration by its <c>type</c>
    /// </summary>
    public class LayoutConfigBaseConverter : DiscriminatorConverter<LayoutConfigBase>
    {
        /// <summary>
        /// Only tabbed is mapped, so any other layout type, flat included, fails as an unknown
        /// variant.
        /// </summary>
        public LayoutConfigBaseConverter() : base("LayoutConfig", new Dictionary<string, Func<LayoutConfigBase>>
        {
            ["tabbed"] = () => new TabbedLayoutConfig(),
        })
        {
        }
    }

    /// <summary>
    /// Reads a layout item by its <c>type</c>/<c>widgetType</c> pair
    /// </summary>
    public class LayoutItemBaseConverter : DiscriminatorConverter<LayoutItemBase>
    {
        public LayoutItemBaseConverter() : base("LayoutItem", new Dictionary<string, Func<LayoutItemBase>>
        {
            ["input/number"] = () => new InputNumberLayoutItem(),
            ["input/text"] = () => new InputTextLayoutItem(),
            ["input/dropdown"] = () => new InputDropdownLayoutItem(),
            ["input/dynamicValueList"] = () => new InputDynamicValueListLayoutItem(),
            ["input/checkbox"] = () => new InputCheckboxLayoutItem(),
            ["input/file"] = () => new InputFileLayoutItem(),
            ["input/color"] = () => new InputColorLayoutItem(),
            ["output/text"] = () => new OutputTextLayoutItem(),
            ["output/number"] = () => new OutputNumberLayoutItem(),
            ["output/file"] = () => new OutputFileLayoutItem(),
            ["output/chart"] = () => new OutputChartLayoutItem(),
            ["output/image"] = () => new OutputImageLayoutItem(),
            ["output/dynamicValueList"] = () => new OutputDynamicValueListLayoutItem(),
            ["linebreak"] = () => new LineBreakLayoutItem(),
        })
        {
        }

        /// <summary>
        /// A linebreak has no widget type and keys on its type alone; every other item keys as
        /// type/widgetType, e.g. input with number gives input/number. A missing widgetType leaves
        /// a key such as input/, which matches no variant and fails as unknown.
        /// </summary>
        protected override string Key(JObject obj, string type) =>
            type == "linebreak" ? type : type + "/" + obj["widgetType"]?.Value<string>();
    }
}
