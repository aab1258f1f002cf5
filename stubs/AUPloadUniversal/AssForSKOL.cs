// Stand-in for the maker's AUPloadUniversal library, which no registry serves.
namespace AUPloadUniversal.Global.Models.Global.Models
{
    /// <summary>
    /// ассортимент для SCOL
    /// </summary>
    public class AssForSKOL
    {
    }
}
