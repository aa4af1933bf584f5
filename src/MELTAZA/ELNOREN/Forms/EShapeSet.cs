namespace MELTAZA.ELNOREN.Forms
{
}
