namespace Daltetec.Lohn.Tests.Contracts
{
    public class Sample
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }
}
