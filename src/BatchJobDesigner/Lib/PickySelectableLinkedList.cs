/*
 * A SelectableLinkedList fixed to items of type IisEnablable, adding no members of its own.
 */
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.Lib
{
    public class PickySelectableLinkedList : SelectableLinkedList<IisEnablable>
    {
        
    }
}
