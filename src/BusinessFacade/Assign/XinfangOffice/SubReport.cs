/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace Quavador.BraroVan.DradeVio.BusinessFacade.Assign.XinfangOffice
{
    public class SubReport
    {
        public SubReport()
        { }
    }
}
