// ShareViewPresenter has "using StoreId;"; nothing in the namespace is used.
namespace StoreId
{
}
