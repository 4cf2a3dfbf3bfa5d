using System.Xml;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// A child window that writes its arguments into the saved layout.
    /// </summary>
    public interface IFormView
    {
        void WriteArguments(XmlTextWriter writer);
    }
}
