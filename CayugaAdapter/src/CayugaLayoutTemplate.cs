/*
 * Supplies the four square layout templates, 1x1 to 4x4, and for each template key the cell
 * rectangles as fractions of the screen, listed row by row. CayugaLayout and CayugaViewPort index
 * this array with row * columns + column, so its order is a contract.
 */
using Veldezo;

namespace CayugaAdapter
{
    public class CayugaLayoutTemplate
    {
        public static LayoutDescription[] GetLayoutTemplates()
        {
            LayoutDescription[] descriptions = new LayoutDescription[4];

            descriptions[0] = new LayoutDescription();
            descriptions[0].m_strGuid = "ZaldaLia.ViewLayout1x1";
            descriptions[0].m_strDisplayName = "1 x 1";

            descriptions[1] = new LayoutDescription();
            descriptions[1].m_strGuid = "ZaldaLia.ViewLayout2x2";
            descriptions[1].m_strDisplayName = "2 x 2";

            descriptions[2] = new LayoutDescription();
            descriptions[2].m_strGuid = "ZaldaLia.ViewLayout3x3";
            descriptions[2].m_strDisplayName = "3 x 3";

            descriptions[3] = new LayoutDescription();
            descriptions[3].m_strGuid = "ZaldaLia.ViewLayout4x4";
            descriptions[3].m_strDisplayName = "4 x 4";

            return descriptions;
        }

        /// <summary>
        /// Keys outside the four templates yield null, and callers then set no cell locations.
        /// </summary>
        internal static ViewLocation[] GetLocations(string strLayoutType)
        {
            switch (strLayoutType)
            {
                case "ZaldaLia.ViewLayout1x1":
                    return HomoLayout(1);
                case "ZaldaLia.ViewLayout2x2":
                    return HomoLayout(2);
                case "ZaldaLia.ViewLayout3x3":
                    return HomoLayout(3);
                case "ZaldaLia.ViewLayout4x4":
                    return HomoLayout(4);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fills an iSize by iSize grid of equal cells, with j as the row and i as the column; for
        /// iSize 3, row 1 column 2 is index 5 and spans x 0.667 to 1 and y 0.333 to 0.667.
        /// </summary>
        private static ViewLocation[] HomoLayout(int iSize)
        {
            ViewLocation[] viewLocations = new ViewLocation[iSize * iSize];
            for (int j = 0; j < iSize; j++)
            {
                float y1 = (float)j / (float)iSize;
                float y2 = (float)(j + 1) / (float)iSize;

                // The last row and column are pinned to exactly 1 so float division cannot leave
                // them short of the edge.
                if (j == iSize - 1)
                    y2 = 1;

                for (int i = 0; i < iSize; i++)
                {

                    float x1 = (float)i / (float)iSize;
                    float x2 = (float)(i + 1) / (float)iSize;

                    if (i == iSize - 1)
                        x2 = 1;

                    int index = j * iSize + i;
                    viewLocations[index] = new ViewLocation(x1, y1, x2, y2);
                }
            }

            return viewLocations;
        }
    }
}
