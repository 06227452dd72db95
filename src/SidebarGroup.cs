/*
 * A list of sidebar items that also carries its group's header text.
 */
using System.Collections.Generic;

namespace TelneVo
{
    public class SidebarGroup : List<SidebarItem>
    {
        public string Groupe { get; set; }

        public SidebarGroup(string groupe)
        {
            this.Groupe = groupe;
        }
    }
}
