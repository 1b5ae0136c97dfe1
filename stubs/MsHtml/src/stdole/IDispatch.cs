// Stand-in for the COM interface stdole.IDispatch.
namespace stdole
{
    public interface IDispatch
    {
    }
}
