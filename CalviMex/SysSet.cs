using System.Configuration;

namespace CalviMex
{
    /// <summary>
    /// The hand-written part of the generated settings class.
    /// </summary>
    internal sealed partial class SysSet
    {
        /// <summary>
        /// Mono's settings provider writes every setting still at its default as an empty value,
        /// which then reads back as "" (a lost SoftName, FormSize or DownloadFolder). Assigning
        /// each loaded value to itself makes every one of them be written out as its text.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
