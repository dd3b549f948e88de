using ZennoRen.Services.Resource;

namespace ZennoRen.Services.Font
{
    public class FontService : IFontService
    {
        /// <summary>
        /// The live size keys that views use as dynamic resources; each set holds them under its
        /// own prefix, such as SmallLabelBodyFontSize.
        /// </summary>
        private static readonly string[] cSizeKeys =
        {
            "LabelBodyFontSize", "LabelHeaderFontSize", "LabelSectionFontSize", "EntryFontSize", "ButtonFontSize",
            "PresetButtonSize", "CalculatorButtonSize", "CalculatorSize", "PickerHeight"
        };

        private readonly IResourceService mResources;

        public FontService(IResourceService resources)
        {
            mResources = resources;
        }

        public void SetFontSize(FontSizeType fontSize)
        {
            foreach (string key in cSizeKeys)
            {
                mResources.SetValue(key, mResources.GetValue($"{fontSize}{key}"));
            }
        }
    }
}
