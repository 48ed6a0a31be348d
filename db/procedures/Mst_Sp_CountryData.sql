CREATE OR REPLACE FUNCTION "Mst_Sp_CountryData"(
    action text,
    countryid int DEFAULT 0,
    countryname text DEFAULT '',
    countryalias text DEFAULT '',
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllCountry' THEN
        OPEN c FOR SELECT * FROM "CountryData" ORDER BY "CountryName";
        RETURN NEXT c;
    ELSIF action = 'SelectCountryForDD' THEN
        OPEN c FOR SELECT "CountryID", "CountryName" FROM "CountryData" ORDER BY "CountryName";
        RETURN NEXT c;
    ELSIF action = 'SelectCountryByCountryID' THEN
        OPEN c FOR SELECT * FROM "CountryData" WHERE "CountryID" = countryid;
        RETURN NEXT c;
    ELSIF action = 'SaveCountry' THEN
        INSERT INTO "CountryData" ("CountryName", "CountryAlias", "ActiveStatus")
        VALUES (countryname, countryalias, activestatus) RETURNING "CountryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCountry' THEN
        UPDATE "CountryData" SET "CountryName" = countryname, "CountryAlias" = countryalias,
            "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "CountryID" = countryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteCountryByID' THEN
        DELETE FROM "CountryData" WHERE "CountryID" = countryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveCountryForDD' THEN
        OPEN c FOR SELECT "CountryID", "CountryName" FROM "CountryData" WHERE "ActiveStatus" = 1 ORDER BY "CountryName";
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveCountryForFrontEnd' THEN
        OPEN c FOR SELECT "CountryID", "CountryName", "CountryAlias" FROM "CountryData" WHERE "ActiveStatus" = 1 ORDER BY "CountryName";
        RETURN NEXT c;
    END IF;
END
$$;
