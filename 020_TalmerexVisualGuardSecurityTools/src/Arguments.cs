/*
 * Parses command-line words into a name/value table that Program reads through the string indexer.
 * Words starting with -, -- or / name a parameter. A value follows either inline after = or :, or
 * as the next bare word, and a name left without a value is stored as "true". The first value
 * given for a name is kept and later duplicates are dropped. For {"-a", "-b='x'", "/c", "v"} the
 * table holds a=true, b=x, c=v.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

namespace Talmerex.VisualGuard.Security.Tools.PBEditorCaller
{
    public class Arguments
    {
        // Variables
        private StringDictionary  Parameters ;

        // Constructor
        public Arguments(string[] Args)
        {
            this.Parameters = new StringDictionary();
            // Splits into at most three pieces: the leading dash or slash leaves an empty first
            // piece, then the name, then the rest. So "-path:C:\x" gives "", "path", "C:\x", and
            // any later colons stay in the value.
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:" ,
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Strips one optional quote from each end of a value.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$" ,
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Name still waiting for a value from the next bare word; null when none is pending.
            string Parameter = null;
            string[] Parts;

            foreach( string Txt in Args )
            {
                Parts = ( Txt.StartsWith("-") || Txt.StartsWith("/") ) ? Spliter.Split(Txt,3) : new string[] { Txt } ;
                
                switch( Parts.Length )
                {
                    // A bare word becomes the value of the pending name, if there is one. A bare
                    // word with no pending name is ignored.
                    case 1:
                        if( Parameter != null )
                        {
                            if( !Parameters.ContainsKey(Parameter) )
                            {
                                Parts[0] = Remover.Replace(Parts[0],"$1");
                                Parameters.Add(Parameter,Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    // A new name with no inline value: the previous pending name is closed as
                    // "true" before this one becomes pending.
                    case 2:
			            if( Parameter != null )
			            {
			                if(!Parameters.ContainsKey(Parameter))
					            Parameters.Add(Parameter,"true");
			            }
			            Parameter = Parts[1];
			            break;

	                // Name with an inline value: it is stored at once, so nothing stays pending.
	                case 3:
			            if( Parameter != null )
			            {
			                if( !Parameters.ContainsKey(Parameter) )
					            Parameters.Add(Parameter,"true");
			            }

		                Parameter = Parts[1];
				
		                if( !Parameters.ContainsKey(Parameter) )
		                {
			                Parts[2] = Remover.Replace(Parts[2],"$1");
			                Parameters.Add(Parameter,Parts[2]);
		                }

		                Parameter = null;
		                break;
                }
            }

            // A name at the end of the list gets "true".
            if( Parameter != null )
            {
                if( !Parameters.ContainsKey(Parameter) )
                    Parameters.Add(Parameter, "true");
            }
        }


        // Retrieve a parameter value if it exists 
        public string this [string Param]
        {
            get
            {
                return( Parameters[Param] );
            }
            set
            {
                // Unlike the constructor, assignment overwrites an existing value.
                if(Parameters.ContainsKey(Param))
                {
                    Parameters[Param] = value ;
                }
                else
                {
                    Parameters.Add(Param, value);
                }
            }
        }

        public int Count
        {
            get { return Parameters.Count; }
        }
    }
}
