using Veldezo;

namespace NetDVMSLayoutParser
{
    /// <summary>
    /// The view templates the recorder stores: square grids from 1x1 to 4x4. The keys are the
    /// LayoutType values of the layout protocol (see NetDVMSLayoutGroup).
    /// </summary>
    public class NetDVMSLayoutTemplate
    {
        private static readonly int[] s_sizes = { 1, 2, 3, 4 };

        public static LayoutDescription[] GetLayoutTemplates()
        {
            LayoutDescription[] descriptions = new LayoutDescription[s_sizes.Length];
            for (int i = 0; i < s_sizes.Length; i++)
            {
                descriptions[i] = new LayoutDescription();
                descriptions[i].m_strGuid = "ZaldaLia.ViewLayout" + s_sizes[i] + "x" + s_sizes[i];
                descriptions[i].m_strDisplayName = s_sizes[i] + " x " + s_sizes[i];
            }
            return descriptions;
        }

        /// <summary>
        /// The cells of a template in row-major order (index = row * size + column), or null for
        /// an unknown key. The last row and column end at exactly 1.
        /// </summary>
        internal static ViewLocation[] GetLocations(string strLayoutType)
        {
            foreach (int size in s_sizes)
            {
                if (strLayoutType == "ZaldaLia.ViewLayout" + size + "x" + size)
                {
                    ViewLocation[] locations = new ViewLocation[size * size];
                    for (int row = 0; row < size; row++)
                    {
                        for (int col = 0; col < size; col++)
                        {
                            locations[row * size + col] = new ViewLocation(
                                (float)col / size, (float)row / size,
                                col == size - 1 ? 1 : (float)(col + 1) / size,
                                row == size - 1 ? 1 : (float)(row + 1) / size);
                        }
                    }
                    return locations;
                }
            }
            return null;
        }
    }
}
