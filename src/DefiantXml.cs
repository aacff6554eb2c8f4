// Named by using-directives of the inventory states, which use nothing from it.
namespace DefiantXml.Serialization { }
