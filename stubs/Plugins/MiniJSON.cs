// Small replacement for the MiniJSON serializer, handing on to System.Text.Json.
namespace HSMiniJSON
{
	public static class Json
	{
		public static string Serialize(object obj)
		{
			return System.Text.Json.JsonSerializer.Serialize(obj);
		}
	}
}
