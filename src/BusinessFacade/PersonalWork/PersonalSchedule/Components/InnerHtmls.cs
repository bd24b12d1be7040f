/*
 * Empty class with only a default constructor and no other members.
 */
namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components 
{
    public class InnerHtmls
    {
        public InnerHtmls()
        { }
    }
}
