/*
 * Decides whether a chat comment is blocked by an NG entry and, if so, records why on the chat.
 * Every entry lives in the _ngFilter list. Word entries are also folded into two alternation
 * regexes, one matched against the raw message and one against a normalized form. ID entries go
 * into a duplicate-free set of user IDs, and command entries into a list of mail tokens. Entries
 * arrive through OperateNgCommand, RegisterNgClient or LoadSetting, and a deletion throws away all
 * derived state and rebuilds it from the list. Filtering, Clear, OperateNgCommand and
 * RegisterNgClient serialize on the instance lock, and SaveSetting writes the list back to XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Linq;
using System.IO;

namespace GartaRex
{
    public class NgManager
    {
        /// <summary>
        /// Command sources are appended without a duplicate check, so the same token can appear
        /// more than once; Filtering only asks Contains, so duplicates change no result.
        /// </summary>
        private StringCollection _commandCollections = new StringCollection();
        /// <summary>
        /// Unlike commands, addIdPat adds each ID once; matching against chat.UserId is exact and
        /// case-sensitive.
        /// </summary>
        private StringCollection _idCollections = new StringCollection();
        /// <summary>
        /// The master list of entries; delNg rebuilds every pattern and collection below from it,
        /// and NgClients and SaveSetting read it.
        /// </summary>
        private LinkedList<NGClient> _ngFilter = new LinkedList<NGClient>();
        /// <summary>
        /// Alternation of word entries without case unification, joined with '|' by addPattern;
        /// _normalFilter is compiled from it.
        /// </summary>
        private StringBuilder _normalFilterPattern = new StringBuilder();

        /// <summary>
        /// Null while there are no plain word entries, which tells Filtering to skip this step.
        /// </summary>
        private Regex _normalFilter;
        /// <summary>
        /// Matches space, tab, CR and LF only; normalize deletes these before comparing.
        /// </summary>
        private Regex _whitespace = new Regex("[ \\t\\r\\n]", RegexOptions.Compiled);
        /// <summary>
        /// Alternation of case-unified words, whose sources are stored normalized and escaped;
        /// _unifyFilter is compiled from it and is null when it is empty.
        /// </summary>
        private StringBuilder _unifyFilterPattern = new StringBuilder();
        private Regex _unifyFilter;

        public NgManager()
        {
        }

        /// <summary>
        /// Returns a copy of the list in its current order, so callers can enumerate or keep it
        /// while entries are added or removed.
        /// </summary>
        public NGClient[] NgClients {
            get {
                if (_ngFilter != null) {
                    NGClient[] ngs = new NGClient[_ngFilter.Count];
                    _ngFilter.CopyTo (ngs, 0);
                    return ngs;
                } else {
                    return new NGClient[0];
                }
            }
        }

        private void addCommandPat (NGClient client)
        {
            _commandCollections.Add (client.Source);
        }

        private void addIdPat (NGClient client)
        {
            if (!_idCollections.Contains (client.Source)) {
                _idCollections.Add (client.Source);
            }
        }

        private void addWordPat (NGClient client)
        {
            // A regex source is wrapped in a group so its own alternatives stay inside it, while a
            // plain source is escaped and matches literally. Example: regex source a|b becomes
            // (a|b), and plain a.b becomes a\.b.
            if (client.IsRegex) {
                addPattern (_normalFilterPattern, string.Format ("({0})", client.Source));
            } else {
                addPattern (_normalFilterPattern, Regex.Escape (client.Source));
            }
        }

        private void addUnifyWordPat (NGClient client)
        {
            // The source goes through the same normalization as incoming messages, so both sides
            // are compared in the same form; only the pattern is then escaped, to match literally.
            addPattern (_unifyFilterPattern, Regex.Escape (normalize (client.Source)));
        }

        /// <summary>
        /// Joins alternatives with '|': an empty builder plus foo gives foo, and adding bar then
        /// gives foo|bar.
        /// </summary>
        private void addPattern (StringBuilder sb, string pattern)
        {
            if (sb.Length != 0) {
                sb.Append ('|');
            }
            sb.Append (pattern);
        }

        /// <summary>
        /// Appends one entry and recompiles only the regex it touches from the whole pattern text,
        /// without RegexOptions.Compiled; ID and command entries just join their collection.
        /// </summary>
        private void addNg (NGClient client)
        {
            _ngFilter.AddLast (client);
            switch (client.Type) {
                case NGClient.TYPE.WORD:
                    if (!client.IsUseCaseUnify) {
                        addWordPat (client);
                        _normalFilter = new Regex (_normalFilterPattern.ToString ());
                    } else {
                        addUnifyWordPat (client);
                        _unifyFilter = new Regex (_unifyFilterPattern.ToString ());
                    }
                    break;
                case NGClient.TYPE.ID:
                    addIdPat (client);
                    break;
                case NGClient.TYPE.COMMAND:
                    addCommandPat (client);
                    break;
            }
        }

        /// <summary>
        /// Used by OperateNgCommand for an add: builds an entry with OPTION.None and the current
        /// time, then registers it; it takes no lock itself.
        /// </summary>
        public void addNg (NGClient.TYPE type, string src)
        {
            NGClient client = new NGClient (type, NGClient.OPTION.None, src, DateTime.Now);
            addNg (client);
        }

        /// <summary>
        /// Adds the given entries on top of whatever the builders and collections already hold, so
        /// callers that want a fresh state clear them first, as delNg does; it does not touch
        /// _ngFilter. Afterwards each regex is compiled from its full pattern text, or set to null
        /// when that text is empty.
        /// </summary>
        private void buildRegex (NGClient[] clients)
        {
            foreach (NGClient client in clients) {
                switch (client.Type) {
                    case NGClient.TYPE.WORD:
                        if (client.IsUseCaseUnify) {
                            addUnifyWordPat (client);
                        } else {
                            addWordPat (client);
                        }
                        break;
                    case NGClient.TYPE.ID:
                        addIdPat (client);
                        break;
                    case NGClient.TYPE.COMMAND:
                        addCommandPat (client);
                        break;
                }
            }

            if (_normalFilterPattern.Length != 0) {
                _normalFilter = new Regex (_normalFilterPattern.ToString (), RegexOptions.Compiled);
            } else {
                _normalFilter = null;
            }

            if (_unifyFilterPattern.Length != 0) {
                _unifyFilter = new Regex (_unifyFilterPattern.ToString (), RegexOptions.Compiled);
            } else {
                _unifyFilter = null;
            }
        }

        /// <summary>
        /// Empties the list and all derived state, so Filtering then matches no NG entry until
        /// entries are added again.
        /// </summary>
        public void Clear ()
        {
            lock (this) {
                _ngFilter.Clear ();
                _normalFilterPattern.Length = 0;
                _unifyFilterPattern.Length = 0;
                _idCollections.Clear ();
                _commandCollections.Clear ();
                _normalFilter = null;
                _unifyFilter = null;
            }
        }

        /// <summary>
        /// Removes every entry whose source equals src exactly and whose type matches, then
        /// rebuilds all patterns and collections from the remaining list. Called from
        /// OperateNgCommand under its lock.
        /// </summary>
        private void delNg (NGClient.TYPE type, string src)
        {
            var node = _ngFilter.First;
            while (node != null) {
                if (node.Value.Source.Equals (src) && node.Value.Type == type) {
                    // The next node is taken before removal, since a removed node no longer links
                    // into the list.
                    LinkedListNode<NGClient> removed = node;
                    node = removed.Next;
                    _ngFilter.Remove (removed);
                } else {
                    node = node.Next;
                }
            }
            // Derived state is cleared because buildRegex only appends; without this the deleted
            // entry's pattern would stay active.
            _normalFilterPattern.Length = 0;
            _unifyFilterPattern.Length = 0;
            _idCollections.Clear ();
            _commandCollections.Clear ();
            _normalFilter = null;
            _unifyFilter = null;
            buildRegex (NgClients);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first hit, so a message matching both
        /// a word and an ID is reported as Word. FilterSource holds the matched text, user ID or
        /// mail token.
        /// </summary>
        public void Filtering (chat chat)
        {
            // Reset first, so a chat object filtered earlier does not keep its old reason when
            // nothing matches now.
            chat.FilteredReason = Filteringtype.None;


            // Caster comments skip NG matching entirely. Only messages starting with / but not
            // with /perm are marked Unei, and /perm also covers longer starts such as /permx.
            if (chat.IsCaster) {
                if (chat.Message.StartsWith ("/") && !chat.Message.StartsWith ("/perm")) {
                    chat.FilteredReason = Filteringtype.Unei;
                }
                return;
            }
            lock (this) {
                if (_normalFilter != null) {
                    MatchCollection mc = _normalFilter.Matches (chat.Message);
                    if (mc.Count != 0) {
                        chat.FilteredReason = Filteringtype.Word;
                        // The first match is the leftmost one, so for a message with several
                        // blocked words only that one is recorded.
                        chat.FilterSource = mc [0].Value;
                        return;
                    }
                }

                if (_unifyFilter != null) {
                    // Example: a unified entry foo is stored as FOO, and the message f o o
                    // normalizes to FOO, so it matches although the raw text differs.
                    string msg = normalize (chat.Message);
                    MatchCollection mc = _unifyFilter.Matches (msg);
                    if (mc.Count != 0) {
                        chat.FilteredReason = Filteringtype.Word;
                        // The recorded text comes from the normalized message, so it can differ
                        // from the message as shown, for example FOO for f o o.
                        chat.FilterSource = mc [0].Value;
                        return;
                    }
                }

                if ((_idCollections != null) && _idCollections.Contains (chat.UserId)) {
                    chat.FilteredReason = Filteringtype.Id;
                    chat.FilterSource = chat.UserId;
                    return;
                }

                // A null or empty mail, or a mail that is exactly 184, skips the command check.
                if (_commandCollections != null && chat.Mail != null) {
                    if (chat.Mail != "") {
                        if (chat.Mail != "184") {
                            // Mail is split on single spaces and each token is compared exactly;
                            // for example, red big with a red entry hits on red. Consecutive
                            // spaces yield empty tokens, which match only an empty entry.
                            string[] mails = chat.Mail.Split (new char[]{ ' ' });
                            foreach (string mail in mails) {
                                if (_commandCollections.Contains (mail)) {
                                    chat.FilteredReason = Filteringtype.Command;
                                    chat.FilterSource = mail;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps an entry type to the reason Filtering reports; an unknown type maps to None.
        /// </summary>
        private Filteringtype ngtypeToFtype (NGClient.TYPE type)
        {
            if (type == NGClient.TYPE.ID) {
                return Filteringtype.Id;
            }
            if (type == NGClient.TYPE.COMMAND) {
                return Filteringtype.Command;
            }
            if (type == NGClient.TYPE.WORD) {
                return Filteringtype.Word;
            }
            return Filteringtype.None;
        }

        /// <summary>
        /// Steps: remove whitespace, uppercase, apply NFKC, then pass each character for which
        /// Utility.IsZenkakuJapanese holds through Utility.ToKatakana. Patterns and messages both
        /// take this path; addUnifyWordPat escapes the pattern afterwards.
        /// </summary>
        private string normalize (string text)
        {
            // Whitespace is removed before NFKC runs, and ToUpper here uses the current culture.
            text = _whitespace.Replace (text, "").ToUpper ();
            text = text.Normalize (NormalizationForm.FormKC);
            var sb = new StringBuilder (text);
            for (int i = 0; i < sb.Length; i++) {
                if (Utility.IsZenkakuJapanese (sb [i])) {
                    sb [i] = Utility.ToKatakana (sb [i]);
                }
            }
            return sb.ToString ();
        }

        /// <summary>
        /// /ng add type "source" 等のコマンドを実行します。
        /// </summary>
        /// <param name="chat">コメントのChatオブジェクト。</param>
        public void OperateNgCommand (chat chat)
        {
            lock (this) {
                string msg = Utility.Unsanitizing (chat.Message);
                // The operation follows /ng with no space, for example /ngadd ID "user1" or /ngdel
                // WORD "spam". The source must be non-empty and cannot contain a double quote, and
                // text after the closing quote is ignored.
                const string pattern = @"^/ng(?<op>add|del) (?<type>[\S]+) ""(?<src>[^""]+)""";
                var match = new Regex (pattern).Match (msg);
                // A message that does not match the pattern leaves the entries unchanged.
                if (match.Success) {
                    string typeText = match.Groups ["type"].Value;
                    string source = match.Groups ["src"].Value;
                    // Only the exact uppercase texts ID and COMMAND pick those types; any other
                    // type text, including lowercase id, falls back to WORD.
                    NGClient.TYPE type = typeText.Equals ("ID") ? NGClient.TYPE.ID : typeText.Equals ("COMMAND") ? NGClient.TYPE.COMMAND : NGClient.TYPE.WORD;
                    if (match.Groups ["op"].Value.Equals ("add")) {
                        addNg (type, source);
                    } else {
                        delNg (type, source);
                    }
                }
            }
        }

        /// <summary>
        /// Adds entries to the front one by one, so they end up reversed ahead of the existing
        /// ones: registering A, B onto X gives B, A, X. Only the new entries go to buildRegex,
        /// which appends them to the existing patterns.
        /// </summary>
        public void RegisterNgClient (NGClient[] clients)
        {
            lock (this) {
                foreach (NGClient ng in clients) {
                    _ngFilter.AddFirst (ng);
                }

                buildRegex (clients);
            }
        }

        public void SaveSetting (string fname)
        {
            var doc = new XElement ("root");
            var nglist = new XElement ("nglist");
            // The old file is removed before anything is written; a failed delete is only logged,
            // and Save later overwrites the file.
            if (File.Exists (fname)) {
                try {
                    File.Delete (fname);
                } catch {
                    Console.WriteLine (fname + "の削除に失敗");
                }
            }
            // With an empty list nothing is written at all, so after the delete above no file
            // remains.
            if (_ngFilter.Count > 0) {
                // Entries flagged isServer are left out; if all of them are, the file gets an
                // empty nglist element.
                foreach (NGClient c in _ngFilter.Where (c => !c.isServer)) {
                    // Type is stored in lowercase, for example WORD as word, and the time as Unix
                    // time via Utility.DateTimeToUnixTime; flags appear as attributes with value 1
                    // only when set.
                    var xe = new XElement ("ngclient", new XElement ("type", c.Type.ToString ().ToLower ()),
                                 new XElement ("source", c.Source),
                                 new XElement ("register_time", Utility.DateTimeToUnixTime (c.RegisterTime)));
                    if (c.Readonly) {
                        xe.SetAttributeValue ("readonly", 1);
                    }
                    if (c.IsRegex) {
                        xe.SetAttributeValue ("is_regex", 1);
                    }
                    if (c.IsUseCaseUnify) {
                        xe.SetAttributeValue ("use_case_unify", 1);
                    }
                    nglist.Add (xe);
                }
                doc.Add (nglist);
                try {
                    doc.Save (fname);
                } catch {
                    Console.WriteLine (fname + "の書き込みで失敗");
                }
            }
        }

        /// <summary>
        /// Does nothing when the file is missing, keeping the current entries; otherwise it clears
        /// them first.
        /// </summary>
        public void LoadSetting (string fname)
        {
            if (File.Exists (fname)) {
                Clear ();
                try {
                    var doc = XElement.Load (fname);
                    var nglist = doc.Element ("nglist");
                    // A file without nglist leaves nglist null here, and the resulting exception
                    // is reported through Utility.LoadSettingError like a parse failure.
                    var ngclients = nglist.Elements ("ngclient");
                    foreach (XElement element in ngclients) {
                        // A single element that NGClient cannot read is dropped silently, and
                        // loading goes on with the next one.
                        try {
                            var node = element.GetXmlNode ();
                            var c = new NGClient (node, false);
                            // AddFirst reverses file order, and SaveSetting writes list order, so
                            // a save followed by a load reverses the list.
                            _ngFilter.AddFirst (c);
                        } catch {
                        }
                    }
                } catch {
                    Utility.LoadSettingError (null, this.GetType ().Name, fname);
                }
                // Runs even after a load error, so entries read before the failure stay active.
                buildRegex (_ngFilter.ToArray ());
            }
        }
    }
}
