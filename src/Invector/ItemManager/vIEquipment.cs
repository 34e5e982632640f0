/*
 * Contract called when an item is equipped or unequipped.
 */
using UnityEngine;
using UnityEngine.UI;
using Invector.EventSystems;

namespace Invector.ItemManager
{
    public interface vIEquipment
    {
        void OnEquip(vItem item);
        void OnUnequip(vItem item);

    }
}
