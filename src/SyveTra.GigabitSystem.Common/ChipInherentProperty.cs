/*
 * On construction, builds a table with one ChipInfo per ChipType value, named by the value's
 * ToString.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片固有属性表：每种芯片类型一项
    /// </summary>
    public class ChipInherentProperty
    {
        public ChipInherentProperty()
        {
            foreach (ChipType type in Enum.GetValues(typeof(ChipType)))
            {
                // Uses the indexer, so enum names sharing one value overwrite each other instead
                // of throwing.
                ChipInherentPropertyDict[type] = new ChipInfo { Type = type, Name = type.ToString() };
            }
        }

        /// <summary>
        /// 芯片类型→固有属性
        /// </summary>
        public Dictionary<ChipType, ChipInfo> ChipInherentPropertyDict { get; } = new Dictionary<ChipType, ChipInfo>();
    }
}
