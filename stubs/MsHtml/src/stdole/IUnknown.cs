// Stand-in for the COM interface stdole.IUnknown.
namespace stdole
{
    public interface IUnknown
    {
    }
}
