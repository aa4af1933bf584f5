using MELTAZA.ELNOREN.Data;

namespace MELTAZA.ELNOREN.Forms
{
}
