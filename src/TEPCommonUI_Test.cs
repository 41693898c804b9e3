/*
 * Console driver that reads a menu choice and runs one of three Connection methods, then prints
 * what they return. Username, password and path are passed by ref, so the printed values are
 * whatever each method leaves in them. Each method's bool result chooses between the
 * entered-values message and the cancel message. Any input other than 1, 2 or 3 prints Invalid
 * Option.
 */
using TEPCommonUI;
using System;

namespace TEPComonUI_Test
{
    class TEPCommonUI_Test
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Press 1 to test TEP Connection, 2 for Global signature. Press 3 for any method.");
            // ReadLine returns null at end of input; null equals none of the options and falls
            // through to Invalid Option.
            string num = Console.ReadLine();
            // These are only starting values; the called method can overwrite them before they are
            // printed.
            string Username = "test.user@example.com";
            string pwd = "<password>";
            string Path = @"C:\Documents and Settings";
            Console.WriteLine();
            Connection conn = new Connection();
            if (num == "1")
            {
                if (conn.GetTEPUsernamePassword(ref Username, ref pwd, "PC8250", "2/09/2009", "3/08/2010"))
                {
                    Console.WriteLine("UserName Entered is: {0}", Username);
                    Console.WriteLine("Password Entered is: {0}", pwd);
                }
                else
                {
                    Console.WriteLine("UserName : {0}", Username);
                    Console.WriteLine("Password : {0}", pwd);
                    Console.WriteLine("User Pressed cancel...");
                }
            }
            else if (num == "2")
            {
                if (conn.GetGlobalSigLocation(ref Path, "PC8250", "2/09/2009", "3/08/2010"))
                {
                    Console.WriteLine("Location Entered is: {0}", Path);
                }
                else
                {
                    Console.WriteLine("Location : {0}", Path);
                    Console.WriteLine("User Pressed cancel...");
                }
            }
            else if (num == "3")
            {
                // This call can write to the path as well as the credentials, and the branch below
                // tells the two results apart by the path.
                if (conn.EnableByAnyMethod(ref Path, ref Username, ref pwd, "PC8250", "2/09/2009", "3/08/2010"))
                {
                    // Path starts non-empty, so an empty Path after a true result is taken to mean
                    // the TEP method was chosen.
                    if (Path.Equals(String.Empty))
                    {
                        Console.WriteLine("User selected the TEP Method");
                        Console.WriteLine("UserName Entered is: {0}", Username);
                        Console.WriteLine("Password Entered is: {0}", pwd);                        
                    }
                    else
                    {
                        Console.WriteLine("User selected the GlobalSig Method");
                        Console.WriteLine("Location Entered is: {0}", Path);
                    }
                }
                else
                {
                    Console.WriteLine("Location : {0}", Path);
                    Console.WriteLine("User Pressed cancel...");
                }
            }
            else { Console.WriteLine("Invalid Option"); }
            Console.WriteLine();
        }
    }
}
