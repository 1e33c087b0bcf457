/*
 * Names two kinds of JSON config, ProjectInfo and BuildParams, as an enum.
 */
using UnityEngine;

namespace AMConfigsParser {
    public enum TypeJson {

        ProjectInfo,
        BuildParams

    }

}
