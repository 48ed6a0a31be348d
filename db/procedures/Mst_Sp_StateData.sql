CREATE OR REPLACE FUNCTION "Mst_Sp_StateData"(
    action text,
    stateid int DEFAULT 0,
    countryid int DEFAULT 0,
    statename text DEFAULT '',
    statealias text DEFAULT '',
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    -- A CountryID of 0 means any country.
    IF action = 'SelectAllState' THEN
        OPEN c FOR SELECT s.*, co."CountryName" FROM "StateData" s
            LEFT JOIN "CountryData" co ON co."CountryID" = s."CountryID"
        WHERE (countryid = 0 OR s."CountryID" = countryid)
            AND strpos(lower(s."StateName"), lower(statename)) > 0
        ORDER BY s."StateID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectStateForDD' THEN
        OPEN c FOR SELECT "StateID", "StateName" FROM "StateData"
        WHERE countryid = 0 OR "CountryID" = countryid ORDER BY "StateName";
        RETURN NEXT c;
    ELSIF action = 'SelectStateByStateID' THEN
        OPEN c FOR SELECT * FROM "StateData" WHERE "StateID" = stateid;
        RETURN NEXT c;
    ELSIF action = 'SaveState' THEN
        INSERT INTO "StateData" ("StateName", "StateAlias", "ActiveStatus", "CountryID", "UpdatedBy")
        VALUES (statename, statealias, activestatus, countryid, updatedby) RETURNING "StateID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateState' THEN
        UPDATE "StateData" SET "StateName" = statename, "StateAlias" = statealias, "ActiveStatus" = activestatus,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "CountryID" = countryid
        WHERE "StateID" = stateid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteStateByID' THEN
        DELETE FROM "StateData" WHERE "StateID" = stateid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveStateForDD' THEN
        OPEN c FOR SELECT "StateID", "StateName" FROM "StateData"
        WHERE "ActiveStatus" = 1 AND (countryid = 0 OR "CountryID" = countryid) ORDER BY "StateName";
        RETURN NEXT c;
    END IF;
END
$$;
