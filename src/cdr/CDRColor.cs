/*
 * A color stored as a model code, a palette code and a packed 32-bit value, all held in public
 * fields.
 */
namespace ralvarex.cdr
{
    public struct CDRColor
    {
        public ushort m_colorModel, m_colorPalette;
        public uint m_colorValue;
        public CDRColor(ushort colorModel, ushort colorPalette, uint colorValue)
        {
            m_colorModel = colorModel;
            m_colorPalette = colorPalette;
            m_colorValue = colorValue;
        }
        public CDRColor(ushort colorModel, uint colorValue)
        {
            m_colorModel = colorModel;
            // The palette is 0 when only the model and value are given.
            m_colorPalette = 0;
            m_colorValue = colorValue;
        }
    }
}
