/*
 * Pairs a resolution index with its display text for a combo box. Both values are fixed at
 * construction.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 分辨率下拉框的一项：分辨率序号及显示的“宽x高”
    /// </summary>
    public class ResolutionComboBoxData
    {
        public ResolutionComboBoxData(int value, string display)
        {
            Value = value;
            Display = display;
        }

        public int Value { get; private set; }

        public string Display { get; private set; }
    }
}
