// Stand-in for the Visual Studio modeling SDK's XML serialization support (monikers and resolvers),
// which no package registry serves; written from the project's callers.
namespace Microsoft.VisualStudio.Modeling
{
	public interface IMonikerResolver
	{
	}
}
