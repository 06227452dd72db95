/*
 * Plain data for one sidebar entry, read by the list through bindings.
 */
using System;

namespace TelneVo
{
    public class SidebarItem
    {
        public string Title { get; set; }
        public string ImgSource { get; set; }
        public Type TargetType { get; set; }
        public string Groupe { get; set; }
    }
}
