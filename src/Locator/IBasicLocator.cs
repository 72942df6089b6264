namespace RENBEVIA.Foundation.Locator.Basic
{
    public interface IBasicLocator
    {
        T Resolve<T>();
    }
}
