/*
 * Holds one settable list of integers; nothing in this type creates the list.
 */
using System.Collections.Generic;
namespace BRARENEX.Sleep
{
   public class Breath_Warns_Index
    {
        public List<int> _index { get; set; }
    }
}
