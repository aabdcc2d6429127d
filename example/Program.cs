/*
 * Inserts a client through ManagementServiceCaller, reads clients back by the same fantasy name,
 * and prints every message and every client found. The result becomes the process exit code.
 */
using System;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;

namespace ObdeTro.Example
{
    /// <summary>
    /// Exemplo da biblioteca: insere um cliente com ClientInsert, lê de volta com ClientGetFilteredList e imprime.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The caller is disposed when the block ends, including when one of the calls throws.
            using (ManagementServiceCaller caller = new ManagementServiceCaller())
            {
                // The first command-line argument, when given, becomes the fantasy name used for
                // both the insert and the lookup.
                ClientEntity client = new ClientEntity { FantasyName = args.Length > 0 ? args[0] : "Norsania", CompanyName = "Norsania Tecnologia Ltda", StatusID = 1 };
                client.ExtendedFilter.User = new UserEntity { Name = "Administrador", Email = "admin@norsania.com.br", Passwd = "admin" };

                ReturnObject<ClientEntity> inserted = caller.ClientInsert(client);
                // The lookup entity sets only FantasyName, so the filter relies on that field
                // alone.
                ReturnObject<ClientEntity> read = caller.ClientGetFilteredList(new ClientEntity { FantasyName = client.FantasyName });

                foreach (Message message in inserted.MessageList)
                    Console.WriteLine("erro: " + message.MessageText);
                foreach (Message message in read.MessageList)
                    Console.WriteLine("erro: " + message.MessageText);
                foreach (ClientEntity item in read.List)
                    Console.WriteLine("ClientID {0}: {1} ({2}), status {3}", item.ClientID, item.FantasyName, item.CompanyName, item.StatusID);

                // Exit code 0 needs both calls to end without messages and at least one client
                // read; in any other case the code is 1.
                return inserted.Sucess && read.Sucess && read.List.Count > 0 ? 0 : 1;
            }
        }
    }
}
