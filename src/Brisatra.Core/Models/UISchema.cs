using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// Root of a UI schema document: metadata, the <see cref="LayoutConfigBase"/>
/// (tabbed or flat), and the <see cref="SchemaInput"/> and
/// <see cref="SchemaOutput"/> records its layout items render.
/// </summary>
public class UISchema {
  [JsonProperty("id")]
  public string Id { get; set; } = null!;

  [JsonProperty("name")]
  public string Name { get; set; } = null!;

  [JsonProperty("description")]
  public string Description { get; set; } = null!;

  /// <summary>File name of the definition, e.g. a <c>.gh</c> file.</summary>
  [JsonProperty("projectFileName")]
  public string ProjectFileName { get; set; } = null!;

  /// <summary>Identifies the Rhino Grasshopper document.</summary>
  [JsonProperty("documentId", NullValueHandling = NullValueHandling.Ignore)]
  public Guid DocumentId { get; set; }

  [JsonProperty("pluginVersion")]
  public string PluginVersion { get; set; } = null!;

  [JsonProperty("category")]
  public string Category { get; set; } = null!;

  [JsonProperty("author")]
  public string Author { get; set; } = null!;

  [JsonProperty("organization")]
  public string Organization { get; set; } = null!;

  [JsonProperty("minPluginVersion")]
  public string MinPluginVersion { get; set; } = null!;

  [JsonProperty("viewerOptions", NullValueHandling = NullValueHandling.Ignore)]
  public ViewerOptions? ViewerOptions { get; set; }

  /// <summary>Tabbed or flat layout of the panel.</summary>
  [JsonProperty("layout")]
  public LayoutConfigBase Layout { get; set; } = null!;

  /// <summary>
  /// A missing "tags" field keeps the empty list, while an explicit null replaces it with null.
  /// </summary>
  [JsonProperty("tags")]
  public List<string> Tags { get; set; } = [];

  /// <summary>
  /// A new instance writes the current version, while a read document keeps whatever version it
  /// carried.
  /// </summary>
  [JsonProperty("schemaVersion", DefaultValueHandling = DefaultValueHandling.Include)]
  public string SchemaVersion { get; set; } = Constants.SchemaVersion.CURRENT_STRING;

  /// <summary>
  /// This defaults to construction time, so a document lacking the field gets the time it was read.
  /// </summary>
  [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
  public DateTime Created { get; set; } = DateTime.UtcNow;

  [JsonProperty("lastModified", NullValueHandling = NullValueHandling.Ignore)]
  public DateTime LastModified { get; set; } = DateTime.UtcNow;

  /// <summary>True for a full solve, false for a preview only.</summary>
  [JsonProperty("instanceSolve", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? InstanceSolve { get; set; } = true;

  /// <summary>Parameters: the definition's inputs.</summary>
  [JsonProperty("inputs")]
  public List<SchemaInput> Inputs { get; set; } = [];

  /// <summary>Results: the definition's outputs.</summary>
  [JsonProperty("outputs")]
  public List<SchemaOutput> Outputs { get; set; } = [];
}
