using System.Collections.Generic;
using System.Text.RegularExpressions;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
  /// <summary>
  /// Wraps a node so that local file-system children whose full name matches an exclude pattern are
  /// hidden; children of other node types always pass through.
  /// </summary>
  public class ExcludeFilter : FilterNode
  {
    public ExcludeFilter(AccessNode inner) : base(inner) { }
    private static List<Regex> ExcludeList { get; set; }
    protected override List<AccessNode> ListChildren()
    {
      List<AccessNode> nodes = new List<AccessNode>();
      foreach (AccessNode node in next.Children)
      {
        string fullname = null;
        if (node is LocalFSNode)
        {
          fullname = ((LocalFSNode)node).Fullname;
          if (ExcludeMatch(fullname)) continue;
        }
        // Each kept child is wrapped again, so exclusion applies at every depth of the tree.
        nodes.Add(FilterChild(node));
      }
      return nodes;
    }
    public override AccessNode FilterChild(AccessNode child)
    {
      return new ExcludeFilter(child);
    }
    /// <summary>
    /// Patterns are built once from the main configuration and cached for the process;
    /// configuration changes after the first lookup are not seen.
    /// </summary>
    private static List<Regex> GetExcludeList()
    {
      if (ExcludeList == null)
      {
        ExcludeList = new List<Regex>();
        foreach (Exclude e in ConfigurationProvider.MainConfig.Excludes)
          ExcludeList.Add(e.GenerateRegex());
      }
      return ExcludeList;
    }
    private static bool ExcludeMatch(string fullname)
    {
      foreach (var e in GetExcludeList())
      {
        if (e.IsMatch(fullname))
          return true;
      }
      return false;
    }
  }
}
