/*
 * Pins how the Core models read and write JSON. A grouped layout document, tabbed or flat, must
 * read each item into its concrete class, give the same output on a second write-read cycle and
 * keep nested config values. Bad layout or item discriminators must throw
 * JsonSerializationException with text naming the problem. Session messages must keep their field
 * names and value types. Integers read into object-typed fields are expected as long, as
 * Newtonsoft produces them.
 */
using System;
using System.Linq;
using Brisatra.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brisatra.Tests;

public class CoreModelTests
{
    /// <summary>
    /// Eleven items, one per class in ItemClasses and in the same order; the assertions index into
    /// it by position, e.g. item 9 is the output file.
    /// </summary>
    const string Items = """
    [
      { "id": "n", "type": "input", "widgetType": "number", "paramId": "11111111-1111-1111-1111-111111111111",
        "config": { "minimum": 1, "maximum": 10 } },
      { "id": "t", "type": "input", "widgetType": "text", "paramId": "22222222-2222-2222-2222-222222222222",
        "visibilityCondition": { "mode": "any", "action": "hide", "defaultValue": "x",
          "rules": [ { "paramId": "11111111-1111-1111-1111-111111111111", "operator": "greaterThan", "value": 5 } ] } },
      { "id": "d", "type": "input", "widgetType": "dropdown", "config": { "options": { "Small": 1, "Large": 2 } } },
      { "id": "c", "type": "input", "widgetType": "checkbox" },
      { "id": "f", "type": "input", "widgetType": "file", "config": { "acceptedFormats": ["3dm", "gh"] } },
      { "id": "k", "type": "input", "widgetType": "color" },
      { "id": "lb", "type": "linebreak" },
      { "id": "ot", "type": "output", "widgetType": "text" },
      { "id": "on", "type": "output", "widgetType": "number" },
      { "id": "of", "type": "output", "widgetType": "file", "config": { "fileFormat": "csv" } },
      { "id": "oc", "type": "output", "widgetType": "chart" }
    ]
    """;

    /// <summary>
    /// A group wrapping Items, with three columns and a rule whose values 1 and 2 are later
    /// expected back as longs.
    /// </summary>
    const string Group = $$"""
    { "id": "g", "label": "Main", "columns": 3, "items": {{Items}},
      "visibilityCondition": { "mode": "all", "action": "show", "rules": [ { "paramId": "p", "operator": "in", "values": [1, 2] } ] } }
    """;

    /// <summary>
    /// Expected concrete class of each entry in Items, index for index.
    /// </summary>
    static readonly Type[] ItemClasses =
    [
        typeof(InputNumberLayoutItem), typeof(InputTextLayoutItem), typeof(InputDropdownLayoutItem),
        typeof(InputCheckboxLayoutItem), typeof(InputFileLayoutItem), typeof(InputColorLayoutItem),
        typeof(LineBreakLayoutItem), typeof(OutputTextLayoutItem), typeof(OutputNumberLayoutItem),
        typeof(OutputFileLayoutItem), typeof(OutputChartLayoutItem),
    ];

    /// <summary>
    /// Both layouts carry the same single group, so one set of assertions covers the tabbed and the
    /// flat shapes.
    /// </summary>
    [Theory]
    [InlineData($$"""{ "type": "tabbed", "gap": 4, "tabs": [ { "id": "t1", "label": "One", "position": "left", "groups": [ {{Group}} ] } ] }""")]
    [InlineData($$"""{ "type": "flat", "gap": 4, "groups": [ {{Group}} ] }""")]
    public void GroupedDocumentReadsIntoItsClassesAndRoundTrips(string layout)
    {
        var document = $$"""
        { "id": "doc", "name": "Panel", "schemaVersion": "2.5.0", "layout": {{layout}},
          "viewerOptions": { "enableRemote": true, "backgroundColor": "#000000" },
          "inputs": [ { "id": "11111111-1111-1111-1111-111111111111", "paramType": "number", "default": 2, "inputStructure": "tree" } ],
          "outputs": [ { "id": "33333333-3333-3333-3333-333333333333", "type": "text" } ] }
        """;
        // Reads and writes once, then reads that output back and writes again; the two written
        // strings must match, so any defaults the first read fills in must stay stable on a second
        // pass.
        var written = JsonConvert.SerializeObject(JsonConvert.DeserializeObject<UISchema>(document));
        var schema = JsonConvert.DeserializeObject<UISchema>(written)!;
        Assert.Equal(written, JsonConvert.SerializeObject(schema));
        // The line break must be written with only its id and type, so none of its unset fields
        // may appear in the output.
        Assert.Contains("""{"id":"lb","type":"linebreak"}""", written);

        Assert.Equal(4, schema.Layout.Gap);
        // Takes the one group from either layout shape; an unexpected layout class fails with its
        // type string.
        var group = schema.Layout switch
        {
            TabbedLayoutConfig tabbed => Assert.Single(Assert.Single(tabbed.Tabs).Groups),
            FlatLayoutConfig flat => Assert.Single(flat.Groups),
            _ => throw new InvalidOperationException(schema.Layout.Type),
        };
        // Checks the class of every item, in order, against ItemClasses.
        Assert.Equal(ItemClasses, group.Items.Select(item => item.GetType()));
        Assert.Equal(3, group.Columns);
        // JSON integers in object-typed values read as long, hence 1L and 2L.
        Assert.Equal(new object[] { 1L, 2L }, group.VisibilityCondition!.Rules[0].Values);
        Assert.Equal(10, ((InputNumberLayoutItem)group.Items[0]).Config!.Maximum);
        var condition = group.Items[1].VisibilityCondition!;
        // The text item's condition keeps its mode, action and default value, and its rule value 5
        // reads as 5L.
        Assert.Equal(("any", "hide", "x", 5L), (condition.Mode, condition.Action, condition.DefaultValue, condition.Rules[0].Value));
        Assert.Equal(2L, ((InputDropdownLayoutItem)group.Items[2]).Config.Options!["Large"]);
        Assert.Equal(new[] { "3dm", "gh" }, ((InputFileLayoutItem)group.Items[4]).Config!.AcceptedFormats);
        Assert.Equal("csv", ((OutputFileLayoutItem)group.Items[9]).Config!.FileFormat);
        Assert.Equal("#000000", schema.ViewerOptions!.BackgroundColor);
        Assert.Equal(("tree", 2L), (schema.Inputs[0].InputStructure, schema.Inputs[0].Default));
        Assert.Equal("text", schema.Outputs[0].Type);
        // A freshly constructed UISchema is expected to write schemaVersion 2.5.0, which pins the
        // model's default.
        Assert.Equal("2.5.0", (string?)JObject.Parse(JsonConvert.SerializeObject(new UISchema()))["schemaVersion"]);
    }

    /// <summary>
    /// Each case pairs a malformed document with text its error must contain: an unknown layout
    /// type, a layout with no type, the unknown item key input/slider, and an item with no type.
    /// </summary>
    [Theory]
    [InlineData("""{ "layout": { "type": "grid" } }""", "grid")]
    [InlineData("""{ "layout": { "gap": 1 } }""", "missing")]
    [InlineData("""{ "layout": { "type": "flat", "groups": [ { "items": [ { "type": "input", "widgetType": "slider" } ] } ] } }""", "input/slider")]
    [InlineData("""{ "layout": { "type": "flat", "groups": [ { "items": [ { "widgetType": "number" } ] } ] } }""", "'type'")]
    public void UnknownOrMissingDiscriminatorFails(string document, string named)
    {
        var error = Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<UISchema>(document));
        Assert.Contains(named, error.Message);
    }

    [Fact]
    public void SessionMessagesRoundTrip()
    {
        var discovered = JsonConvert.DeserializeObject<DiscoveredParameters>("""
        {
          "sessionId": "s1", "timestamp": "2026-01-02T03:04:05Z",
          "inputs": [ { "id": "11111111-1111-1111-1111-111111111111", "name": "Width", "type": "number", "maximum": 9,
                        "options": { "Small": 1 }, "atMost": 5, "treeAccess": true } ],
          "outputs": [ { "id": "33333333-3333-3333-3333-333333333333", "nickname": "Area", "type": "number" } ]
        }
        """)!;
        var input = Assert.Single(discovered.Inputs);
        // maximum 9 reads as a double; atLeast is absent from the JSON, yet the test expects 1, so
        // the model has to provide that value when none is given.
        Assert.Equal(("Width", 9d, 1, 5, true), (input.Name, input.Maximum!.Value, input.AtLeast!.Value, input.AtMost!.Value, input.TreeAccess!.Value));
        Assert.Equal(1L, input.Options!["Small"]);
        Assert.Equal("Area", Assert.Single(discovered.Outputs).Nickname);
        // The Z suffix must produce a UTC DateTime.
        Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc), discovered.Timestamp);

        // SessionState must keep all three fields through a write and a read.
        var state = JsonConvert.DeserializeObject<SessionState>(JsonConvert.SerializeObject(new SessionState { SessionId = "s1", Active = true, Mode = "design" }))!;
        Assert.Equal(("s1", true, "design"), (state.SessionId, state.Active, state.Mode));
        // A string in the values map reads back unchanged.
        var values = JsonConvert.DeserializeObject<RuntimeValues>("""{ "values": { "p1": "on" } }""")!;
        Assert.Equal("on", values.Values["p1"]);
        // The expected JSON has exactly paramId, severity and message in that order, so no other
        // property may be written while unset.
        var issue = JsonConvert.SerializeObject(new ValidationIssueMessage { ParamId = "p1", Severity = "warning", Message = "m" });
        Assert.Equal("""{"paramId":"p1","severity":"warning","message":"m"}""", issue);
    }
}
