/*
 * One account as the host hands it in, with its settings.
 */
namespace Obsalin
{
    public class Account
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public AppSettings Settings { get; set; } = new AppSettings();
    }
}
