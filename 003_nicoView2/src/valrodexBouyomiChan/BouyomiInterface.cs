/*
 * Lists the two transport choices, IPC and TCP, as 0 and 1.
 */
using GartaRex;
using nicoView2;

namespace valrodexBouyomiChan {
  public enum BouyomiInterface { IPC, TCP }
}
