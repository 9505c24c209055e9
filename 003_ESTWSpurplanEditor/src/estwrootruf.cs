namespace ESTWSpurplanEditor
{
}
