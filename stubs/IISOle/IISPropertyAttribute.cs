// Stands in for the IISOle COM interop assembly (IIS 6 ADSI provider): the one interface
// Metautil.cs casts a metabase property's attribute object to.
namespace IISOle
{
    public interface IISPropertyAttribute
    {
        bool Isinherit { get; }
    }
}
