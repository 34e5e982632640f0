/*
 * Delegate signatures for item slot callbacks: one slot, a selected or submitted slot, or a
 * completed slot list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Invector.ItemManager
{
    public delegate void ItemSlotEvent(vItemSlot item);
    public delegate void OnCompleteSlotList(List<vItemSlot> slots);
    public delegate void OnSelectSlot(vItemSlot slot);
    public delegate void OnSubmitSlot(vItemSlot slot);
}
