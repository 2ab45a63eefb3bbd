/*
 * Declares an empty product template base class with an empty vanilla-swap subtype.
 */
using System.Xml.Schema;

using Drasazo.Finance;

namespace Drasazo.Finance.FpML{
public class ProductTemplate {}
public class VanillaSwap : ProductTemplate {} 
}  // End of namespace
