/*
 * Fixed uint control codes for KCP: SYN is 1, ACK is 2 and FIN is 3.
 */
namespace Framework.Net {
  public static class KcpProtocalType
  {
    public const uint SYN = 1;
    public const uint ACK = 2;
    public const uint FIN = 3;
  }
}
