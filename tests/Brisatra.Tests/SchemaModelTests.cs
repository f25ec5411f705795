/*
 * Pins how the Schema models read and write JSON. A tabbed document with inputs, a dynamic value
 * list, a line break and outputs must read into concrete classes and write back unchanged on a
 * second pass. Unknown or missing discriminators, a flat layout included, must throw
 * JsonSerializationException naming them. Unreadable GUID ids must read as Guid.Empty without
 * stopping the read, and session messages must keep their fields and value types.
 */
using System;
using Brisatra.Schema.Models;
using Newtonsoft.Json;
using Xunit;

namespace Brisatra.Tests;

public class SchemaModelTests
{
    /// <summary>
    /// Two tabs: the first holds a number input, a dynamic value list input and a line break, the
    /// second two outputs. No schemaVersion is given, so the read value comes from the model's
    /// default, and the line break's null paramId tests empty GUID reading.
    /// </summary>
    const string Document = """
    {
      "id": "doc-1", "name": "Panel", "documentId": "3f2504e0-4f89-11d3-9a0c-0305e82c3301",
      "viewerOptions": { "enableLocal": true, "backgroundColor": "#000000" },
      "layout": { "type": "tabbed", "gap": 8, "tabs": [
        { "id": "t1", "label": "Design", "groups": [
          { "id": "g1", "label": "Size", "columns": 2,
            "visibilityCondition": { "mode": "any", "rules": [ { "paramId": "p1", "operator": "greaterThan", "value": 2 } ] },
            "items": [
              { "id": "i1", "type": "input", "widgetType": "number", "paramId": "11111111-1111-1111-1111-111111111111",
                "displayName": "Width", "config": { "minimum": 1, "maximum": 10 } },
              { "id": "i2", "type": "input", "widgetType": "dynamicValueList", "paramId": "22222222-2222-2222-2222-222222222222",
                "config": { "emptyBehavior": "default" }, "source": { "kind": "computed", "key": "ext:o1" },
                "visibilityCondition": { "action": "hide", "rules": [ { "paramId": "p2", "operator": "in", "values": ["a", "b"] } ] } },
              { "id": "lb", "type": "linebreak", "paramId": null }
            ] } ] },
        { "id": "t2", "label": "Results", "groups": [
          { "id": "g2", "label": "Out", "items": [
            { "id": "o1", "type": "output", "widgetType": "dynamicValueList", "paramId": "33333333-3333-3333-3333-333333333333",
              "config": { "targetInputId": "22222222-2222-2222-2222-222222222222" } },
            { "id": "o2", "type": "output", "widgetType": "image", "paramId": "44444444-4444-4444-4444-444444444444",
              "config": { "backgroundColor": "transparent", "allowDownload": false } }
          ] } ] } ] },
      "inputs": [ { "id": "11111111-1111-1111-1111-111111111111", "nickname": "W", "paramType": "number", "default": 3, "inputStructure": "list" } ],
      "outputs": [ { "id": "33333333-3333-3333-3333-333333333333", "type": "text", "targetInputId": "22222222-2222-2222-2222-222222222222" } ]
    }
    """;

    [Fact]
    public void TabbedDocumentReadsIntoItsClassesAndRoundTrips()
    {
        // Same double round trip as a stability check: the second write must equal the first.
        var written = JsonConvert.SerializeObject(JsonConvert.DeserializeObject<UISchema>(Document));
        var schema = JsonConvert.DeserializeObject<UISchema>(written)!;
        Assert.Equal(written, JsonConvert.SerializeObject(schema));

        // The document sets no version, so the expected 1.4.2 is the value of
        // SchemaVersion.CURRENT_STRING.
        Assert.Equal("1.4.2", schema.SchemaVersion);
        Assert.Equal(Guid.Parse("3f2504e0-4f89-11d3-9a0c-0305e82c3301"), schema.DocumentId);
        Assert.Equal("#000000", schema.ViewerOptions!.BackgroundColor);
        // The tabbed discriminator must yield TabbedLayoutConfig.
        var layout = Assert.IsType<TabbedLayoutConfig>(schema.Layout);
        Assert.Equal(8, layout.Gap);
        Assert.Equal(2, layout.Tabs.Count);
        var group = layout.Tabs[0].Groups[0];
        Assert.Equal("any", group.VisibilityCondition!.Mode);
        Assert.Equal(2, group.Columns);
        Assert.Equal(10, Assert.IsType<InputNumberLayoutItem>(group.Items[0]).Config!.Maximum);
        var dynamicInput = Assert.IsType<InputDynamicValueListLayoutItem>(group.Items[1]);
        Assert.Equal("default", dynamicInput.Config!.EmptyBehavior);
        Assert.Equal("ext:o1", dynamicInput.Source!.Key);
        Assert.Equal("hide", dynamicInput.VisibilityCondition!.Action);
        // String rule values stay strings inside the object array.
        Assert.Equal(new object[] { "a", "b" }, dynamicInput.VisibilityCondition.Rules[0].Values);
        // A null paramId must read as Guid.Empty rather than fail.
        Assert.Equal(Guid.Empty, Assert.IsType<LineBreakLayoutItem>(group.Items[2]).ParamId);
        var outputs = layout.Tabs[1].Groups[0].Items;
        // The output list's targetInputId and the input's paramId are the same GUID text, so they
        // must compare equal after reading.
        Assert.Equal(dynamicInput.ParamId, Assert.IsType<OutputDynamicValueListLayoutItem>(outputs[0]).Config.TargetInputId);
        Assert.False(Assert.IsType<OutputImageLayoutItem>(outputs[1]).Config!.AllowDownload);
        Assert.Equal("list", schema.Inputs[0].InputStructure);
        Assert.Equal(dynamicInput.ParamId, schema.Outputs[0].TargetInputId);
    }

    /// <summary>
    /// Layouts that must fail: the unknown item key input/slider, an item with no type, and flat,
    /// which LayoutConfigBaseConverter does not map.
    /// </summary>
    [Theory]
    [InlineData("""{ "type": "tabbed", "tabs": [ { "groups": [ { "items": [ { "type": "input", "widgetType": "slider" } ] } ] } ] }""", "input/slider")]
    [InlineData("""{ "type": "tabbed", "tabs": [ { "groups": [ { "items": [ { "widgetType": "number" } ] } ] } ] }""", "'type'")]
    [InlineData("""{ "type": "flat" }""", "flat")]
    public void UnknownOrMissingDiscriminatorFails(string layout, string named)
    {
        var error = Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<UISchema>($$"""{ "layout": {{layout}} }"""));
        Assert.Contains(named, error.Message);
    }

    [Theory]
    [InlineData("\"\"")]
    [InlineData("{ \"x\": 1 }")]
    public void UnreadableIdsReadAsEmptyGuid(string id)
    {
        // The nickname after the id checks that reading carries on past an unreadable id; for an
        // object id the whole object has to be skipped first.
        var output = JsonConvert.DeserializeObject<SchemaOutput>($$"""{ "id": {{id}}, "nickname": "after" }""")!;
        Assert.Equal(Guid.Empty, output.Id);
        Assert.Equal("after", output.Nickname);
    }

    [Fact]
    public void SessionMessagesRoundTrip()
    {
        var discovered = JsonConvert.DeserializeObject<DiscoveredParameters>("""
        {
          "sessionId": "s1", "timestamp": "2026-01-02T03:04:05Z",
          "inputs": [ { "id": "11111111-1111-1111-1111-111111111111", "name": "Width", "type": "number", "minimum": 0,
                        "options": { "Small": 1 }, "groupName": "/", "atMost": 5, "acceptedFormats": ["3dm", "gh"] } ],
          "outputs": [ { "id": "bad", "type": "geometry", "groupName": "Results", "targetInputId": "11111111-1111-1111-1111-111111111111" } ]
        }
        """)!;
        var input = Assert.Single(discovered.Inputs);
        // minimum 0 must read as 0d rather than null, so a zero is kept as a real value.
        Assert.Equal(("Width", 0d, 5, "/"), (input.Name, input.Minimum!.Value, input.AtMost!.Value, input.GroupName!));
        Assert.Equal(new[] { "3dm", "gh" }, input.AcceptedFormats);
        var output = Assert.Single(discovered.Outputs);
        // A non-GUID string id reads as Guid.Empty, while a valid targetInputId parses to the
        // input's id.
        Assert.Equal((Guid.Empty, "Results", input.Id), (output.Id, output.GroupName!, output.TargetInputId));
        Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc), discovered.Timestamp);

        var state = JsonConvert.DeserializeObject<SessionState>(JsonConvert.SerializeObject(new SessionState { SessionId = "s1", Active = true, Mode = "design" }))!;
        Assert.Equal(("s1", true, "design"), (state.SessionId!, state.Active, state.Mode!));
        // A JSON 2.5 in the values map reads as a double.
        var values = JsonConvert.DeserializeObject<RuntimeValues>("""{ "values": { "p1": 2.5 } }""")!;
        Assert.Equal(2.5, values.Values!["p1"]);
        // Exactly these three properties in this order, so unset ones must be left out.
        var issue = JsonConvert.SerializeObject(new ValidationIssueMessage { ParamId = "p1", Severity = "error", Message = "m" });
        Assert.Equal("""{"paramId":"p1","severity":"error","message":"m"}""", issue);
    }
}
