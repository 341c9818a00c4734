namespace DataFeeder
{
    public partial class DataBaseInfo
    {
    }
}
