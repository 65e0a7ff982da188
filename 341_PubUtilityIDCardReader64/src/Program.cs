/*
 * Runs one or more ID card readers chosen by a semicolon-separated argument and writes the outcome
 * to standard output as fields that each end with '|'. The code "1" uses clsIDCardReader_JL and
 * "2" uses clsIDCardReader_3y. Each reader returns a field list and passes a status string back
 * through an out parameter. Main prints the status first and, on success, the fields after it. Any
 * exception is printed as an error token followed by its message and stack trace.
 */
using System;
using System.Collections.Generic;

namespace Pub.Utility.IDCardReader64 {
    internal class Program {
        static void Main(string[] args) {
            try {
                // With no arguments, the default "1;" splits into "1" and an empty entry, so only
                // the JL reader runs and the empty entry matches nothing.
                string p_strParam = "1;";
                if (args.Length > 0) {
                    p_strParam = args[0];
                }

                string[] p_arrList = p_strParam.Split(new char[] { ';' });

                string p_strMsg = "";
                List<string> p_listInfo = new List<string>();
                if (p_arrList != null && p_arrList.Length > 0) {
                    // Each matching entry replaces both the list and the status, so with "1;2" the
                    // JL result is discarded and only the 3y result is printed. Entries other than
                    // "1" and "2" are skipped.
                    for (var i = 0; i < p_arrList.Length; i++) {
                        if (p_arrList[i] == "1") {
                            clsIDCardReader_JL p_objReader = new clsIDCardReader_JL();
                            p_listInfo = p_objReader.ReadIDCard(out p_strMsg);
                        }

                        if (p_arrList[i] == "2") {
                            clsIDCardReader_3y p_objReader = new clsIDCardReader_3y();
                            p_listInfo = p_objReader.ReadIDCard(out p_strMsg);
                        }
                    }
                }

                // The status stays empty when no entry names a reader, for example with the
                // argument "3".
                if (!string.IsNullOrWhiteSpace(p_strMsg)) {
                    // A status outside these four cases prints nothing at all.
                    switch (p_strMsg) {
                        case "GARROTRA_ERROR_NOT_READY":
                            Console.Write("GARROTRA_ERROR_NOT_READY");
                            Console.Write("|");
                            break;
                        case "GARROTRA_ERROR_NO_CARD":
                            Console.Write("GARROTRA_ERROR_NO_CARD");
                            Console.Write("|");
                            break;
                        case "GARROTRA_ERROR_READ_FAIL":
                            Console.Write("GARROTRA_ERROR_READ_FAIL");
                            Console.Write("|");
                            break;
                        case "GARROTRA_SUCCESS":
                            Console.Write("GARROTRA_SUCCESS");
                            Console.Write("|");
                            // A success status with no fields is still reported, but as an
                            // empty-list error after the success token.
                            if (p_listInfo != null && p_listInfo.Count > 0) {
                                foreach (var p_strItem in p_listInfo) {
                                    Console.Write(p_strItem);
                                    Console.Write("|");
                                }
                            } else {
                                Console.Write("GARROTRA_ERROR_LIST_EMPTY");
                                Console.Write("|");
                            }
                            break;
                    }
                } else {
                    Console.Write("GARROTRA_ERROR_MESSAGE_EMPTY");
                    Console.Write("|");
                }
            } catch (Exception ex) {
                Console.Write("GARROTRA_ERROR_EXCEPTION");
                Console.Write("|");
                Console.Write(ex.Message);
                Console.Write("|");
                Console.WriteLine(ex.StackTrace);
            }
        }
    }
}
