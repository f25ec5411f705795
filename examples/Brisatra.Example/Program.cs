/*
 * Loads a JSON UI schema as the core or schema model named by the first argument, prints its tabs,
 * groups and items as an indented outline, then reprints the model as indented JSON.
 */
using System;
using System.IO;
using Newtonsoft.Json;

// Any other argument shape exits with code 1.
if (args.Length != 2 || (args[0] != "core" && args[0] != "schema"))
{
    Console.Error.WriteLine("usage: Brisatra.Example core|schema FILE");
    return 1;
}

var json = File.ReadAllText(args[1]);
// Both models name their tabs, groups and items alike, so one walk serves either.
dynamic schema = args[0] == "core"
    ? JsonConvert.DeserializeObject<Brisatra.Core.Models.UISchema>(json)!
    : (object)JsonConvert.DeserializeObject<Brisatra.Schema.Models.UISchema>(json)!;

// Any layout type other than "tabbed" lists Layout.Groups with no indent.
if (schema.Layout.Type == "tabbed")
{
    foreach (var tab in schema.Layout.Tabs)
    {
        Console.WriteLine($"tab {tab.Label}");
        PrintGroups(tab.Groups, "  ");
    }
}
else
{
    PrintGroups(schema.Layout.Groups, "");
}
Console.WriteLine(JsonConvert.SerializeObject(schema, Formatting.Indented));
return 0;

static void PrintGroups(dynamic groups, string indent)
{
    foreach (var group in groups)
    {
        Console.WriteLine($"{indent}group {group.Label}");
        foreach (var item in group.Items)
        {
            Console.WriteLine($"{indent}  {item.Type} {item.WidgetType} {item.ParamId} {item.DisplayName}");
        }
    }
}
