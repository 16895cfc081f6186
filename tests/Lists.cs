using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

/// <summary>
/// Reads the drop-down lists of Dropdown: the texts after the prompt, and the key of the last entry.
/// </summary>
static class Lists
{
    public static string[] Texts(List<ListItem> list)
    {
        return list.Skip(1).Select(item => item.Text).ToArray();
    }

    public static int Last(List<ListItem> list)
    {
        return int.Parse(list[list.Count - 1].Value);
    }
}
