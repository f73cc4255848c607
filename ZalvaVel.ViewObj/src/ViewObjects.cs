/*
 * Gives a named list type for view entries, adding no members of its own.
 */
using System.Collections.Generic;

namespace ZalvaVel.ViewObj.Modules
{
    public class ViewObjects: List<ViewObject>
    {
        
    }
}
