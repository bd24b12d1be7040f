// 业务层引用、但尚无类型的命名空间

namespace Quavador.BraroVan.DradeVio.Model.Right
{
}
